using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Connector33xx
{
    /// <summary>
    /// Turns the text of the editor's controls into typed values (collecting one error line per
    /// bad field) and shows the results of the read and write buttons.
    /// </summary>
    public static class HelperControls
    {
        /// <summary>
        /// Converts text to T; false when the text is not a valid T.
        /// </summary>
        private static bool TryConvert<T>(string text, out T value)
        {
            value = default(T);
            try
            {
                value = (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(text.Trim());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the converted text, or current (unchanged) with an error line naming label.
        /// </summary>
        public static T ConvertControlTextValue<T>(string text, ref List<string> errors, string label, T current)
        {
            T value;
            if (TryConvert(text, out value))
                return value;
            errors.Add(string.Format("Error at {0}: [{1}] is not a valid {2} value", label, text, typeof(T).Name));
            return current;
        }

        /// <summary>
        /// Stores the converted text in target; on a bad text target is unchanged, an error line
        /// naming label is added and false is returned.
        /// </summary>
        public static bool ConvertControlTextValue<T>(string text, ref T target, ref List<string> errors, string label)
        {
            target = ConvertControlTextValue(text, ref errors, label, target);
            T value;
            return TryConvert(text, out value);
        }

        /// <summary>
        /// Returns the converted text, or defaultValue when it does not convert.
        /// </summary>
        public static T ConvertFromWithDefault<T>(string text, T defaultValue)
        {
            T value;
            return TryConvert(text, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Stores text in target when it is a hexadecimal value of at most length digits, else adds
        /// errorMessage.
        /// </summary>
        public static bool SetBytesHexaStringIfValid(ref string target, string text, int length, ref List<string> errors, string errorMessage)
        {
            if (!HexaHelper.IsHexaValid(text, length))
            {
                errors.Add(errorMessage);
                return false;
            }
            target = text;
            return true;
        }

        /// <summary>
        /// True (with an error line naming label) when value is null or empty.
        /// </summary>
        public static bool IsNullOrEmpty(string value, ref List<string> errors, string label)
        {
            if (!string.IsNullOrEmpty(value))
                return false;
            errors.Add(string.Format("Error at {0}: the value is empty", label));
            return true;
        }

        /// <summary>
        /// Shows message in a box; an empty message shows nothing.
        /// </summary>
        public static void DisplayMsgBox(string message, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            if (string.IsNullOrEmpty(message))
                return;
            MessageBox.Show(message, "Clock Settings", MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Shows the lines in one box; an empty list shows nothing.
        /// </summary>
        public static void DisplayMsgBox(List<string> messages, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            DisplayMsgBox(string.Join(Environment.NewLine, messages.ToArray()), icon);
        }
    }
}
