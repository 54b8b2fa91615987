/*
 * Tests for the 4500 family plug-in, run against its offline comm stub. NewMib detects the family
 * through a generic mib and can replace the variant that the plug-in later reads. A null variant
 * keeps the stub's BASE, which yields the GPS mib and form, while AUX_INPUT yields the no-GPS
 * ones. The tests check which form and mib each variant gets, polling restart, and opening before
 * the mib exists. They also check the stub's configuration, alarm and mask answers, and that
 * settings the stub does not answer come back as errors.
 */
using System;
using CYMETRA;
using Logical4500Family;
using Xunit;

namespace CYMETRA.Tests
{
    public class Logical4500FamilyTests
    {
        /// <summary>
        /// The plug-in as the program joins it: comm from its offline stub, the family detected
        /// from TYPE; the variant the plug-in reads can be replaced (the stub reports BASE).
        /// </summary>
        private static ICommonMib NewMib(string variant)
        {
            Logical4500PlugIn plugIn;
            return NewMib(variant, out plugIn);
        }

        private static ICommonMib NewMib(string variant, out Logical4500PlugIn plugIn)
        {
            // The Guid in the name keeps each test's client distinct.
            CMClient client = new CMClient(null, "4500-" + Guid.NewGuid(), eUserMode.Standard);
            plugIn = new Logical4500PlugIn(client);
            // Comm is set before the generic mib, which is built on it.
            client.Comm = plugIn.InstantiateComStub(0, eModuleFamily.BraneVex);
            CommonMib generic = new CommonMib(eProcessorType.Na, new Model(null), client.Comm, eUserMode.Standard, null);
            Assert.False(generic.RetrieveModuleTypeAndFamily().HasError());
            // At least one of the plug-in's supported families must match the one detected from
            // TYPE.
            Assert.Contains(plugIn.SupportedFamily, f => generic.IsMibFamily(f));
            if (variant != null)
            {
                eModuleFamily family;
                string read;
                // The detected family is read back only so that it can be kept; the variant string
                // read here is discarded.
                generic.GetMibFamily(out family, out read);
                // Only the variant is replaced, and the family stays as detected.
                generic.SetMibFamilyAndVariant(family, variant);
            }
            client.Mib = generic;
            // The kind of mib returned follows the variant: GPS4500Mib for BASE and
            // GPS4500NoGPSMib for AUX_INPUT, as the tests below assert.
            return plugIn.InstanciateMib();
        }

        [Theory]
        [InlineData(null, typeof(Logical4500Form))]
        [InlineData("AUX_INPUT", typeof(Logical4500NoGPSForm))]
        public void OpenShowsTheFormOfTheVariant(string variant, Type formType)
        {
            Logical4500PlugIn plugIn;
            NewMib(variant, out plugIn);
            System.Windows.Forms.Form form = plugIn.Open(new CMClientBase("NE", false));
            try
            {
                // IsType requires the exact form type, so a derived form would fail.
                Assert.IsType(formType, form);
            }
            finally
            {
                form.Close();
            }
        }

        [Theory]
        [InlineData(null)]
        [InlineData("AUX_INPUT")]
        public void PollingStartsAgainAfterAStopThatHadToAbortIt(string variant)
        {
            FamilySession.AssertPollingRestartsAfterAbortedStop(NewMib(variant));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("AUX_INPUT")]
        public void OpenBeforeTheMibIsBuiltPaintsABlankView(string variant)
        {
            FamilySession.OpenBeforeTheMibAndPaint(client => new Logical4500PlugIn(client), variant);
        }

        [Fact]
        public void GpsVariantReadsConfigurationAlarmsAndMaskFromTheStub()
        {
            ICommonMib mib = NewMib(null);
            Assert.IsType<GPS4500Mib>(mib);

            Assert.False(mib.RetrieveConfiguration().HasError());
            // The CONF answer sets the user tau to 2000 and the user operating mode to Auto.
            Assert.Equal(2000, mib.Model.OCX.TauUser);
            Assert.Equal(eOperatingMode.Auto, mib.Model.OCX.OperatingModeUser);

            Assert.False(mib.RetrieveAlarms().HasError());
            Assert.False(mib.RetrieveAlarmMask().HasError());
        }

        [Fact]
        public void GpsVariantSettingsReachTheStubAndShowItsAnswer()
        {
            // The offline stub answers only TYPE, FUNC, ALARM, ALARM_MASK and CONF: every setting
            // reaches it and comes back without an answer.
            ICommonMib mib = NewMib(null);
            Assert.True(mib.SendTau(1000).HasError());
            Assert.True(mib.SendMode(eOperatingMode.Holdover).HasError());
            Assert.True(mib.SendInputType(1, eInputType.AUX).HasError());
            Assert.True(mib.EnableTOD().HasError());
        }

        [Fact]
        public void AuxInputVariantUsesTheNoGpsMib()
        {
            // AUX_INPUT replaces the BASE variant that the stub reports.
            ICommonMib mib = NewMib("AUX_INPUT");
            Assert.IsType<GPS4500NoGPSMib>(mib);

            Assert.False(mib.RetrieveConfiguration().HasError());
            // On this variant the CONF answer fills TauReal.
            Assert.Equal(2000, mib.Model.OCX.TauReal);

            // ALARM_MASK=N: nothing masked, each of the eleven alarms reads On.
            Assert.False(mib.RetrieveAlarmMask().HasError());
            // Index 10 is the last of the eleven alarms.
            Assert.Equal(eOnOff.On, mib.Model.GetAlarmMask(10));

            // STATUS gets no answer from the stub.
            Assert.True(mib.RetrieveStatus().HasError());
        }
    }
}
