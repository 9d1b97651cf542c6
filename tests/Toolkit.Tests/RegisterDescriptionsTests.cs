using System;
using System.Linq;
using SFCore;
using Xunit;
using DevType = SFCore.DeviceType.DevType;

namespace Toolkit.Tests
{
    /// <summary>
    /// The gateway's register map as the address picker files it under its filters, the device
    /// names it compares with the product names, and the older Modbus types it converts through.
    /// </summary>
    public class RegisterDescriptionsTests
    {
        [Fact]
        public void GatewayMapFallsIntoOneFilterEachWithTheRemapBlockLast()
        {
            // No address is in two filters; the remapped block is 5000 to 6999
            for (int address = 0; address <= ushort.MaxValue; address++)
            {
                ushort register = (ushort)address;
                int filters = new[]
                {
                    DefaultDescriptions.IsRemappedRegister(register), DefaultDescriptions.IsOutputModule(register),
                    DefaultDescriptions.IsModbusIDPresent(register), DefaultDescriptions.IsRSDControl(register),
                    DefaultDescriptions.IsAGARegister(register), DefaultDescriptions.IsWellRegister(register),
                }.Count(found => found);
                Assert.True(filters <= 1, "address " + address);
                Assert.Equal(address >= 5000 && address <= 6999, DefaultDescriptions.IsRemappedRegister(register));
            }

            // The picker's map: the factory registers, none remapped, then the one entry where it lists the remap table
            Legacy_Reg_Description[] map = Legacy_Reg_Description.getDefaultMap((int)DeviceType.DEVICE_PATRIOT.Type);
            Assert.Equal(DefaultDescriptions.PATRIOT_MAP.Length + 1, map.Length);
            Assert.Equal(new[] { map.Length - 1 }, Enumerable.Range(0, map.Length).Where(i => DefaultDescriptions.IsRemappedRegister((ushort)map[i].Address)));
            Assert.Contains(map, register => DefaultDescriptions.IsAGARegister((ushort)register.Address));
            Assert.Contains(map, register => DefaultDescriptions.IsWellRegister((ushort)register.Address));

            // A boolean is a coil; the default tag and the device type give the description's types
            foreach (DefaultDescription description in DefaultDescriptions.PATRIOT_MAP)
            {
                Assert.Equal(description.Type == DataType.NULL, description.RegisterType == RegisterType.COIL);
                DefaultTag tag = DefaultTags.GetDefaultTag((int)DevType.DEVICE_TYPE_PATRIOT, description.Address);
                Assert.Same(description.Type, tag.DataType);
                Assert.Same(description, DeviceType.DEVICE_PATRIOT.DefaultDescription(description.Address));
            }
            Assert.Null(DefaultTags.GetDefaultTag((int)DevType.DEVICE_TYPE_PATRIOT, 5000));
        }

        [Fact]
        public void PickerNamesMatchTheProductNamesAndModbusTypesConvertBothWays()
        {
            // ToolkitLocale is internal to the program
            var productNames = (string[])Type.GetType("SyreMex.ToolkitLocale, Toolkit", true).GetField("ProductNames").GetValue(null);
            Assert.Equal(productNames[58], sfReg.get_device_name((int)DevType.DEVICE_TYPE_GATEWAY_MODBUS));
            Assert.Equal(productNames[60], sfReg.get_device_name((int)DevType.DEVICE_TYPE_MODBUS_RTU_SERVER));
            Assert.Equal(productNames[61], sfReg.get_device_name((int)DevType.DEVICE_TYPE_MODBUS_TCP_SERVER));
            // The picker finds a product by its name, so no two device types share one
            string[] names = Enum.GetValues(typeof(DevType)).Cast<int>().Distinct().Select(sfReg.get_device_name).ToArray();
            Assert.Equal(names.Length, names.Distinct().Count());

            foreach (DataType type in new[] { DataType.NULL, DataType.UINT16, DataType.SINT16, DataType.UINT32, DataType.SINT32, DataType.FLOAT })
            {
                Legacy_mbtype.TYPE_CODE code = Legacy_mbtype.GetMbTypeFromDataType(type.Type);
                Assert.Same(type, Legacy_mbtype.GetDatatypeFromMBType(code));
                Assert.Equal(code, Legacy_mbtype.getTypeFromName(code.ToString().Substring("TYPE_".Length).ToLowerInvariant()));
            }
            Assert.Same(DataType.FLOAT, Legacy_mbtype.GetDatatypeFromMBType(Legacy_mbtype.GetMbTypeFromDataType(DataType.DATATYPE.FLOAT_ENRON)));
            Assert.Same(DataType.UINT32, Legacy_mbtype.GetDatatypeFromMBType(Legacy_mbtype.TYPE_CODE.TYPE_UINT32_LE_D));
            Assert.Equal(Legacy_mbtype.mbtype_none, Legacy_mbtype.GetMbTypeFromDataType(DataType.DATATYPE.BITPOS3));
            Assert.Equal(Legacy_mbtype.mbtype_none, Legacy_mbtype.getTypeFromName("Register"));
        }
    }
}
