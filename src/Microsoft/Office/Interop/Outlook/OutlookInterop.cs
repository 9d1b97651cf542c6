using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
  /// <summary>
  /// Exposes the properties and methods of a mail item that are used here.
  /// </summary>
  [TypeIdentifier]
  [ComImport]
  [Guid("00063034-0000-0000-C000-000000000046")]
  public interface _MailItem
  {
    /// <summary>
    /// Each DispId must match the member's dispatch ID in the Outlook type library, because
    /// late-bound calls are routed by that number and not by the member name.
    /// </summary>
    [DispId(63509)]
    Attachments Attachments
    {
      // InternalCall with no body means the runtime forwards the call to the COM object; these
      // members are declared only, never implemented in managed code.
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(63509)]
      get;
    }

    /// <summary>
    /// The TypeIdentifier attribute on the interface makes this a local equivalent of the Outlook
    /// type, so the Guid must stay unchanged for the runtime to treat the two as the same type.
    /// </summary>
    [DispId(23)]
    OlImportance Importance
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(23)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(23)]
      [param: In]
      set;
    }

    /// <summary>
    /// Strings cross the COM boundary as BSTRs in both directions, so the getter and setter both
    /// carry the BStr marshalling.
    /// </summary>
    [DispId(55)]
    string Subject
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(55)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(55)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// Modal is optional and marshalled as a VARIANT, so it can be left out when calling Display.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(61606)]
    void Display([In][Optional][MarshalAs(UnmanagedType.Struct)] object Modal);

    /// <summary>
    /// HTMLBody and To follow the same BStr and DispId pattern as Subject; keep the attribute order
    /// consistent when adding members.
    /// </summary>
    [DispId(62468)]
    string HTMLBody
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(62468)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(62468)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// To holds the recipient list as one string, as Outlook expects it.
    /// </summary>
    [DispId(3588)]
    string To
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(3588)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(3588)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }
  }

  /// <summary>
  /// Specifies the importance level of an item.
  /// </summary>
  [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlImportance")]
  public enum OlImportance
  {
    /// <summary>
    /// Low Importance.
    /// </summary>
    olImportanceLow,
    /// <summary>
    /// Normal importance.
    /// </summary>
    olImportanceNormal,
    /// <summary>
    /// High importance.
    /// </summary>
    olImportanceHigh
  }

  /// <summary>
  /// Specifies the type of an item.
  /// </summary>
  [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlItemType")]
  public enum OlItemType
  {
    /// <summary>
    /// Specifies a MailItem instance.
    /// </summary>
    olMailItem,
    /// <summary>
    /// Specifies an AppointmentItem instance.
    /// </summary>
    olAppointmentItem,
    /// <summary>
    /// Specifies a ContactItem instance.
    /// </summary>
    olContactItem,
    /// <summary>
    /// Specifies a TaskItem instance.
    /// </summary>
    olTaskItem,
    /// <summary>
    /// Specifies a JournalItem instance.
    /// </summary>
    olJournalItem,
    /// <summary>
    /// Specifies a NoteItem instance.
    /// </summary>
    olNoteItem,
    /// <summary>
    /// Specifies a PostItem instance.
    /// </summary>
    olPostItem,
    /// <summary>
    /// Specifies a distribution list item.
    /// </summary>
    olDistributionListItem,
    /// <summary>
    /// Specifies an SMS item.
    /// </summary>
    olMobileItemSMS = 11,
    /// <summary>
    /// Specifies an MMS item.
    /// </summary>
    olMobileItemMMS = 12,
  }

  /// <summary>
  /// The Attachments collection contains all attachments to an item.
  /// </summary>
  [DefaultMember("Item")]
  [TypeIdentifier]
  [ComImport]
  [Guid("0006303C-0000-0000-C000-000000000046")]
  public interface Attachments : IEnumerable
  {
    /// <summary>
    /// Adds an attachment to the Attachments collection.
    /// </summary>
    /// <param name="Source">The source of the attachment, such as the path of a file.</param>
    /// <param name="Type">The attachment type.</param>
    /// <param name="Position">The position within the message body at which the attachment is rendered.</param>
    /// <param name="DisplayName">The display name for the attachment.</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(101)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Attachment Add([In][MarshalAs(UnmanagedType.Struct)] object Source, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Type, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Position, [In][Optional][MarshalAs(UnmanagedType.Struct)] object DisplayName);
  }

  /// <summary>
  /// An attachment of a mail item; nothing of it is used here.
  /// </summary>
  [TypeIdentifier]
  [ComImport]
  [Guid("00063007-0000-0000-C000-000000000046")]
  public interface Attachment
  {
  }

  /// <summary>
  /// A mail item as Outlook creates it.
  /// </summary>
  [TypeIdentifier]
  [ComImport]
  [Guid("00063034-0000-0000-C000-000000000046")]
  public interface MailItem : _MailItem
  {
  }

  /// <summary>
  /// The Outlook application, as far as it is used here: it creates the mail item.
  /// </summary>
  [TypeIdentifier]
  [ComImport]
  [Guid("00063001-0000-0000-C000-000000000046")]
  public interface Application
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(266)]
    [return: MarshalAs(UnmanagedType.Interface)]
    MailItem CreateItem([In] OlItemType ItemType);
  }
}
