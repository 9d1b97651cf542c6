namespace SyreMex
{
    /// <summary>
    /// Products by their index in ToolkitLocale.ProductNames.
    /// </summary>
    public enum Product
    {
        LEVEL_SCOUT = 62,
    }
}
