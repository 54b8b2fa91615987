/*
 * Caches the configuration and status of two expansion cards, each with four outputs, plus SSM
 * settings shared by both cards. Every card and output number is 1-based and has one subtracted
 * before it indexes the per-card lists and per-output arrays. The expansion-level accessors reject
 * numbers outside 1 and 2 by returning false or Na, but the per-output and DDS accessors do no
 * range check, so a bad number throws an index exception. Each setter writes only when the value
 * differs and returns true only in that case, which lets a caller tell whether a refresh changed
 * anything.
 */
using System.Collections.Generic;

namespace CYMETRA
{
    public class ExpansionInfos : IExpansionInfos
    {
        /// <summary>
        /// Each List below holds one array per card, with index 0 for card 1 and index 1 for card
        /// 2, and each array slot holds one output from 1 to 4.
        /// </summary>
        private List<int[]> listOutputIdleCode;

        private List<eOutputType[]> listOutputType;
        private List<eOutputState[]> listOutputState;//MIBInt
        /// <summary>
        /// Squelch arrays have five slots, unlike the other per-output arrays, so output 5 is
        /// accepted only by the squelch accessors.
        /// </summary>
        private List<eOnOff[]> listOutputSquelch;
        private List<eCode[]> listOutputCode;
        private List<eOnOff[]> listOutputCrc;
        private List<eFrame[]> listOutputFrame;
        private List<eOnOff[]> listOutputAis;
        private List<eSaBit[]> listOutputSa4;
        private List<eSaBit[]> listOutputSa5;
        private List<eSaBit[]> listOutputSa6;
        private List<eSaBit[]> listOutputSa7;
        private List<eSaBit[]> listOutputSa8;
        private eSSMMode ssmMode;
        private eQuality ssmQuality;

        /// <summary>
        /// One entry per expansion card, with index 0 for card 1.
        /// </summary>
        private List<bool> listExpAvailable;
        private List<eOutputState> listExpStatus;//MIBInt

        /// <summary>
        /// Holds one frequency per card, not per output.
        /// </summary>
        private List<double> listDDSFrequency;

        public ExpansionInfos()
        {
            // Both cards start unavailable, with status Na.
            listExpAvailable = new List<bool>();
            listExpAvailable.Add(false); // Ex. 1
            listExpAvailable.Add(false); // Ex. 2

            listExpStatus = new List<eOutputState>();
            listExpStatus.Add(eOutputState.Na); // Ex. 1
            listExpStatus.Add(eOutputState.Na); // Ex. 2//MIBInt value

            // New arrays start at default values: enum slots hold the member valued 0 and idle
            // codes hold 0 until a setter stores a reading.
            listOutputType = new List<eOutputType[]>();
            listOutputType.Add(new eOutputType[4]);
            listOutputType.Add(new eOutputType[4]);

            listOutputState = new List<eOutputState[]>();
            listOutputState.Add(new eOutputState[4]);
            listOutputState.Add(new eOutputState[4]);

            listOutputSquelch = new List<eOnOff[]>();
            listOutputSquelch.Add(new eOnOff[5]);
            listOutputSquelch.Add(new eOnOff[5]);

            listOutputCode = new List<eCode[]>();
            listOutputCode.Add(new eCode[4]);
            listOutputCode.Add(new eCode[4]);

            listOutputCrc = new List<eOnOff[]>();
            listOutputCrc.Add(new eOnOff[4]);
            listOutputCrc.Add(new eOnOff[4]);

            listOutputFrame = new List<eFrame[]>();
            listOutputFrame.Add(new eFrame[4]);
            listOutputFrame.Add(new eFrame[4]);

            listOutputAis = new List<eOnOff[]>();
            listOutputAis.Add(new eOnOff[4]);
            listOutputAis.Add(new eOnOff[4]);

            listOutputSa4 = new List<eSaBit[]>();
            listOutputSa4.Add(new eSaBit[4]);
            listOutputSa4.Add(new eSaBit[4]);

            listOutputSa5 = new List<eSaBit[]>();
            listOutputSa5.Add(new eSaBit[4]);
            listOutputSa5.Add(new eSaBit[4]);

            listOutputSa6 = new List<eSaBit[]>();
            listOutputSa6.Add(new eSaBit[4]);
            listOutputSa6.Add(new eSaBit[4]);

            listOutputSa7 = new List<eSaBit[]>();
            listOutputSa7.Add(new eSaBit[4]);
            listOutputSa7.Add(new eSaBit[4]);

            listOutputSa8 = new List<eSaBit[]>();
            listOutputSa8.Add(new eSaBit[4]);
            listOutputSa8.Add(new eSaBit[4]);

            listOutputIdleCode = new List<int[]>();
            listOutputIdleCode.Add(new int[4]);
            listOutputIdleCode.Add(new int[4]);

            listDDSFrequency = new List<double>();
            listDDSFrequency.Add(0);
            listDDSFrequency.Add(0);

            // SSM mode and quality are single values shared by both cards, not stored per card.
            ssmMode = eSSMMode.Na;
            ssmQuality = eQuality.Na;

        }

        public bool IsExpansionAvailable(int number)
        {
            // Card numbers outside 1..2 read as unavailable rather than throwing.
            if (number < 1 || number > 2)
                return false;

            return listExpAvailable[number - 1];
        }

        public bool SetExpansionAvailable(int number, bool available)
        {
            if (number < 1 || number > 2)
                return false;

            // Returns true only on an actual change, so setting the same value again returns
            // false, as does an out-of-range number.
            if (listExpAvailable[number - 1] != available)
            {
                listExpAvailable[number - 1] = available;
                return true;
            }
            return false;
        }

        public eOutputState GetExpansionStatus(int number)
        {
            // Out-of-range cards report Na, the same value an unset card starts with.
            if (number < 1 || number > 2)
                return eOutputState.Na;

            return listExpStatus[number - 1];
        }

        public bool SetExpansionStatus(int number, eOutputState state)
        {
            if (number < 1 || number > 2)
                return false;

            if (listExpStatus[number - 1] != state)
            {
                listExpStatus[number - 1] = state;
                return true;
            }
            return false;
        }

        public eOutputState GetOutputState(int card, int output)
        {
            // There is no range check here: card must be 1 or 2 and output 1 to 4, otherwise the
            // List or array indexer throws.
            return listOutputState[card - 1][output - 1];
        }

        public eOutputType GetOutputType(int card, int output)
        {
            return listOutputType[card - 1][output - 1];
        }

        /// <summary>
        /// Every setter below follows the same compare-then-write pattern, where true means the
        /// stored value changed.
        /// </summary>
        public bool SetOutputType(int card, int output, eOutputType type)
        {
            if (listOutputType[card - 1][output - 1] != type)
            {
                listOutputType[card - 1][output - 1] = type;
                return true;
            }
            return false;
        }

        public eOnOff GetOutputSquelch(int card, int output)
        {
            // Output 5 is valid here because squelch arrays have five entries, whereas
            // GetOutputState(1, 5) would throw.
            return listOutputSquelch[card - 1][output - 1];
        }

        public bool SetOutputSquelch(int card, int output, eOnOff squelch)
        {
            if (listOutputSquelch[card - 1][output - 1] != squelch)
            {
                listOutputSquelch[card - 1][output - 1] = squelch;
                return true;
            }
            return false;
        }

        public eCode GetCode(int card, int output)
        {
            return listOutputCode[card - 1][output - 1];
        }

        public bool SetCode(int card, int output, eCode code)
        {
            if (listOutputCode[card - 1][output - 1] != code)
            {
                listOutputCode[card - 1][output - 1] = code;
                return true;
            }
            return false;
        }

        public eOnOff GetCrc(int card, int output)
        {
            return listOutputCrc[card - 1][output - 1];
        }

        public bool SetCrc(int card, int output, eOnOff crc)
        {
            if (listOutputCrc[card - 1][output - 1] != crc)
            {
                listOutputCrc[card - 1][output - 1] = crc;
                return true;
            }
   
            return false;
        }

        public eFrame GetFrame(int card, int output)
        {
            return listOutputFrame[card - 1][output - 1];
        }

        public bool SetFrame(int card, int output, eFrame frame)
        {
            if (listOutputFrame[card - 1][output - 1] != frame)
            {
                listOutputFrame[card - 1][output - 1] = frame;
                return true;
            }
            return false;
        }

        public eOnOff GetAis(int card, int output)
        {
            return listOutputAis[card - 1][output - 1];
        }

        public bool SetAis(int card, int output, eOnOff ais)
        {
            if (listOutputAis[card - 1][output - 1] != ais)
            {
                listOutputAis[card - 1][output - 1] = ais;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The Sa4 to Sa8 lists use identical storage and accessors, each holding an independent
        /// eSaBit per card and output.
        /// </summary>
        public eSaBit GetSa4(int card, int output)
        {
            return listOutputSa4[card - 1][output - 1];
        }

        public bool SetSa4(int card, int output, eSaBit sa4)
        {
            if (listOutputSa4[card - 1][output - 1] != sa4)
            {
                listOutputSa4[card - 1][output - 1] = sa4;
                return true;
            }
            return false;
        }

        public eSaBit GetSa5(int card, int output)
        {
            return listOutputSa5[card - 1][output - 1];
        }

        public bool SetSa5(int card, int output, eSaBit sa5)
        {
            if (listOutputSa5[card - 1][output - 1] != sa5)
            {
                listOutputSa5[card - 1][output - 1] = sa5;
                return true;
            }
            return false;
        }

        public eSaBit GetSa6(int card, int output)
        {
            return listOutputSa6[card - 1][output - 1];
        }

        public bool SetSa6(int card, int output, eSaBit sa6)
        {
            if (listOutputSa6[card - 1][output - 1] != sa6)
            {
                listOutputSa6[card - 1][output - 1] = sa6;
                return true;
            }
            return false;
        }

        public eSaBit GetSa7(int card, int output)
        {
            return listOutputSa7[card - 1][output - 1];
        }

        public bool SetSa7(int card, int output, eSaBit sa7)
        {
            if (listOutputSa7[card - 1][output - 1] != sa7)
            {
                listOutputSa7[card - 1][output - 1] = sa7;
                return true;
            }
            return false;
        }

        public eSaBit GetSa8(int card, int output)
        {
            return listOutputSa8[card - 1][output - 1];
        }

        public bool SetSa8(int card, int output, eSaBit sa8)
        {
            if (listOutputSa8[card - 1][output - 1] != sa8)
            {
                listOutputSa8[card - 1][output - 1] = sa8;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Idle codes are stored as plain ints with no range applied here.
        /// </summary>
        public int GetIdleCode(int card, int output)
        {
            return listOutputIdleCode[card - 1][output - 1];
        }

        public bool SetIdleCode(int card, int output, int idleCode)
        {
            if (listOutputIdleCode[card - 1][output - 1] != idleCode)
            {
                listOutputIdleCode[card - 1][output - 1] = idleCode;
                return true;
            }
            return false;
        }

        public bool SetSSMMode(eSSMMode ssm)
        {
            if (ssmMode != ssm)
            {
                ssmMode = ssm;
                return true;
            }

            return false;
        }

        public eSSMMode GetSSMMode()
        {
            return ssmMode;
        }

        public bool SetSSMQuality(eQuality quality)
        {
            if (ssmQuality != quality)
            {
                ssmQuality = quality;
                return true;
            }
            return false;
        }

        public eQuality GetSSMQuality()
        {
            return ssmQuality;
        }

        /// <summary>
        /// Doubles are compared exactly, so a value that differs only by rounding still counts as a
        /// change and returns true.
        /// </summary>
        public bool SetDDSFrequency(int card, double freq)
        {
            if (listDDSFrequency[card - 1] != freq)
            {
                listDDSFrequency[card - 1] = freq;
                return true;
            }
            return false;
        }

        /// <summary>
        /// card must be 1 or 2, because the List indexer throws otherwise.
        /// </summary>
        public double GetDDSFrequency(int card)
        {
            return listDDSFrequency[card - 1];
        }
    }
}
