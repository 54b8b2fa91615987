/*
 * Base for the firmware file producers. It holds the load-success flag, which starts true and is
 * cleared by a derived loader that cannot open its file, and a read position for producers that
 * hand out commands one at a time. Two static helpers turn hexadecimal text into character codes.
 */
using CYMETRA;
using System;
using System.Reflection;
namespace Download
{
    public class DownloadProducerBase : CMObject
    {
        #region Constructor / Destructor...

        public DownloadProducerBase(IDebugLog debugLog)
            : base(debugLog)
        {
            this.bCanLoadFile = true;
            this.currentIndex = 0;

            AsmName = Assembly.GetExecutingAssembly().GetName().Name;
        }
        #endregion

        #region Internal vars...

        protected bool bCanLoadFile;

        /// <summary>
        /// Index of the next line to examine; only producers that walk their lines, such as
        /// DownloadProducerH8, advance it.
        /// </summary>
        protected int currentIndex;
        #endregion

        #region Properties...
        public bool CanLoadFile
        {
            get
            {
                return this.bCanLoadFile;
            }
        }

        #endregion

        #region Public static methodes...

        /// <summary>
        /// Reads two upper-case hex digits into one character code: "4F" gives 64 + 15 = 79, the
        /// character 'O'. A lower-case or non-hex digit returns the character '0', code 48, which
        /// is also what "30" gives. Characters past the second are ignored, and a string shorter
        /// than two throws.
        /// </summary>
        public static char ConvertHexaStringToChar(string hexa)
        {
            char first = Convert.ToChar(hexa.Substring(0, 1));
            char second = Convert.ToChar(hexa.Substring(1, 1));

            int nb = 0;
            switch (first)
            {
                case '0':
                    nb += 0;
                    break;
                case '1':
                    nb += 16;
                    break;
                case '2':
                    nb += 32;
                    break;
                case '3':
                    nb += 48;
                    break;
                case '4':
                    nb += 64;
                    break;
                case '5':
                    nb += 80;
                    break;
                case '6':
                    nb += 96;
                    break;
                case '7':
                    nb += 112;
                    break;
                case '8':
                    nb += 128;
                    break;
                case '9':
                    nb += 144;
                    break;
                case 'A':
                    nb += 160;
                    break;
                case 'B':
                    nb += 176;
                    break;
                case 'C':
                    nb += 192;
                    break;
                case 'D':
                    nb += 208;
                    break;
                case 'E':
                    nb += 224;
                    break;
                case 'F':
                    nb += 240;
                    break;
                default:
                    return '0';
            }

            switch (second)
            {
                case '0':
                    nb += 0;
                    break;
                case '1':
                    nb += 1;
                    break;
                case '2':
                    nb += 2;
                    break;
                case '3':
                    nb += 3;
                    break;
                case '4':
                    nb += 4;
                    break;
                case '5':
                    nb += 5;
                    break;
                case '6':
                    nb += 6;
                    break;
                case '7':
                    nb += 7;
                    break;
                case '8':
                    nb += 8;
                    break;
                case '9':
                    nb += 9;
                    break;
                case 'A':
                    nb += 10;
                    break;
                case 'B':
                    nb += 11;
                    break;
                case 'C':
                    nb += 12;
                    break;
                case 'D':
                    nb += 13;
                    break;
                case 'E':
                    nb += 14;
                    break;
                case 'F':
                    nb += 15;
                    break;
                default:
                    return '0';
            }

            return Convert.ToChar(nb);
        }

        /// <summary>
        /// Writes the value in decimal and reads those digits back as hexadecimal: 12 becomes "12",
        /// read as 0x12 = 18. Any value from 100 up reads as at least 0x100 and makes
        /// Convert.ToByte throw OverflowException.
        /// </summary>
        public static char ConvertIntToHexa(int value)
        {
            return Convert.ToChar(Convert.ToByte(value.ToString(), 16));
        }

        #endregion
    }
}
