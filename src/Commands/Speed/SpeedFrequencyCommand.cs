using System;
using System.Globalization;
using ArchitectureLayer.Architecture;
using DeviceView.CommandPanel.Commands.Stie.Value;

namespace Nano3CommandPanel.Commands.Speed
{
    /// <summary>
    /// Implements the SpeedFrequency command (Speed Normally).
    /// </summary>
    public class SpeedFrequencyCommand : ValueCommandUnsignedShortIntegerStie
    {
        private const string _FunctionNameGetValueFromStringValue = "GetValueFromStringValue";
        private const String _ErrorMsgBadCanNotConvertStringValueToValue = "{0}-{1} : cannot convert the string value to a value.";
        /// <summary>
        /// The step limits are in raw units, so 1 to 10 raw is 0.1 to 1.0 as displayed.
        /// </summary>
        protected const ushort _ValueMinimumStep = 1;
        protected const ushort _ValueMaximumStep = 10;
        /// <summary>
        /// Raw value = displayed value times 10, and displayed value = raw value times 0.1, so the
        /// speed is kept in tenths.
        /// </summary>
        protected static readonly decimal _DisplayedValueRatio = 0.1m;
        protected static readonly decimal _ValueRatio = 10m;

        public const string _SpeedFrequencyCommandDataId = "SpeedFrequencyCommand.Value";

        public SpeedFrequencyCommand(string commandId,  IKernel kernel)
            : base(commandId, kernel)
        {
            // Both automatic updates are on, so the text and the raw value are each rebuilt from
            // the other through the conversions below.
            AutoUpdateDisplayedValueFromValue = true;
            AutoUpdateValueFromDisplayedValue = true;
            ValueMinimumStep = _ValueMinimumStep;
            ValueMaximumStep = _ValueMaximumStep;            
        }

        /// <summary>
        /// This method MUST BE OVERRIDE if you want to use the default behavior.
        /// Analyze the text value and raises the flag    ArgumentForUpdateValueIsTextValueIsValid.
        /// </summary>
        /// <param name="textValue">Value to analyze.</param>
        protected override bool StringValueIsValid(string textValue)
        {
            float value;
            // Only invariant culture with a decimal point is accepted, so "12,5" fails while
            // " 12.5 " passes; exponents and thousands separators are rejected.
            bool isValueParsable = float.TryParse(textValue, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                                NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                                CultureInfo.InvariantCulture, out value);
            // The parsed text is compared with the component minimum and maximum before it is
            // scaled by ten.
            if (isValueParsable&& (value < ValueCommandInterfaceComponent.GetMinimumValue()
                || value > ValueCommandInterfaceComponent.GetMaximumValue()))
                isValueParsable = false;
            return isValueParsable;
        }

        /// <summary>
        /// This method MUST BE OVERRIDE if you want to use the default behavior.
        /// Translate the text value into value, and return it.
        /// If you are abble to perform the conversion,
        /// raise the flag ArgumentForUpdateValueIsTextValueCanBeConvertedToValue.
        /// </summary>
        /// <param name="textValue">Value to convert.</param>
        /// <returns >The updated value.</returns>
        protected override ushort GetValueFromStringValue(string textValue)
        {
            ushort value = 0;
            decimal temp;
            // Text that does not parse returns 0.
            bool isValueParsable = decimal.TryParse(textValue,
                                  NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                                  NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                                  CultureInfo.InvariantCulture, out temp);
            if (isValueParsable)
            {
                // A value of "12.5" becomes 125. The cast to ushort then drops any fraction, so
                // "12.34" becomes 123.
                temp *= _ValueRatio;

                value = (ushort)temp;
            }
            return value;
        }

        /// <summary>
        /// This method MUST BE OVERRIDE if you want to use the default behavior.
        /// Translate the value into a string, and return it.
        /// </summary>
        /// <param name="value">Value to translate.</param>
        /// <returns >The new display value as a string.</returns>
        protected override string GetStringValueFromValue(ushort value)
        {
            decimal temp = value;
            // A raw value of 125 becomes 12.5, and 120 becomes "12" because the "0.#" format
            // prints at most one decimal and no trailing zero.
            temp *= _DisplayedValueRatio;
            return temp.ToString("0.#", CultureInfo.InvariantCulture);
        }
    }
}
