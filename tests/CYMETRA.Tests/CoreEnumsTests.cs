using CYMETRA;
using Xunit;

namespace CYMETRA.Tests
{
    public class CoreEnumsTests
    {
        // The device answers carry the eResult names; the parts' aliases of a value must not hide
        // the name the device sends.
        [Theory]
        [InlineData("OK;", eResult.OK)]
        [InlineData("SYNTAX_ERROR;", eResult.SYNTAX_ERROR)]
        [InlineData("TIMEOUT;", eResult.TIMEOUT)]
        [InlineData("NO_SESSION;", eResult.SESSION_CANCELLED)]
        [InlineData("GARBAGE;", eResult.UNKNOWN_ERROR)]
        public void DeviceResultNamesAreReadDespiteAliases(string answer, eResult expected)
        {
            CmdResult result = Utilities.CheckAnswer(answer, "DAC", new CmdResult("Retrieve DAC", eResult.Success));
            Assert.Equal(expected, result.ErrorCode);
            Assert.Equal(expected == eResult.OK, !result.HasError());
        }

        // Detection builds "TORVALIX" + the type of the TYPE answer; the family must be one the
        // plug-in for that type lists under its own name.
        [Theory]
        [InlineData("3030", "CESIUM")]
        [InlineData("3030B", "Family3030B")]
        [InlineData("3230B", "Family3230B")]
        [InlineData("3235B", "Family3235B")]
        [InlineData("5585", "Family5585")]
        [InlineData("3300", "TORVALIX_Pro")]
        [InlineData("3350", "TORVALIX_Pro_IP")]
        [InlineData("3200", "TORVALIX_Pro_Cs")]
        [InlineData("3250", "TORVALIX_Pro_Rb")]
        [InlineData("4500", "BraneVex")]
        [InlineData("4530", "FAMILY_TDM")]
        [InlineData("4533", "f_4549")]
        [InlineData("5130", "DEFAULTFAMILY")]
        [InlineData("5135", "LOGICAL_5135")]
        [InlineData("5230", "FAMILY_5230")]
        [InlineData("5201", "FAMILY_5201")]
        [InlineData("5210", "FAMILY_5125")]
        [InlineData("5242", "FAMILY_5242")]
        [InlineData("0000", "TORVALIX101")]
        public void DetectedFamilyIsThePlugInsFamily(string type, string pluginName)
        {
            eModuleFamily detected = Utilities.ConvertWithDefault("TORVALIX" + type, eModuleFamily.TORVALIX101);
            Assert.Equal(Utilities.ConvertWithDefault(pluginName, eModuleFamily.Na), detected);
            Assert.StartsWith("TORVALIX", Utilities.EnumName(detected).Replace("MELVIREL", "TORVALIX"));
        }
    }
}
