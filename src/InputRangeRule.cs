/*
 * WPF validation rules that accept text only if it parses as a number within the inclusive Min to
 * Max range; the derived rule swaps in a stricter parse that takes unsigned whole numbers only.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace selvovel
{
    /// <summary>
    /// Accepts a number from Min to Max
    /// </summary>
    public class InputRangeRuleF : ValidationRule
    {
        public int Min { get; set; }
        public int Max { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // A parse failure and an out-of-range value give the same error, which names the
            // range.
            if (!TryParse(value as string, cultureInfo, out double d) || d < Min || d > Max)
                return new ValidationResult(false, "范围是" + Min.ToString() + "到" + Max.ToString());
            return ValidationResult.ValidResult;
        }

        protected virtual bool TryParse(string text, CultureInfo cultureInfo, out double d)
            => Double.TryParse(text, NumberStyles.Float, cultureInfo, out d);
    }

    /// <summary>
    /// Accepts an unsigned whole number from Min to Max
    /// </summary>
    public class InputRangeRuleU : InputRangeRuleF
    {
        protected override bool TryParse(string text, CultureInfo cultureInfo, out double d)
        {
            // NumberStyles.None allows digits only: "12" passes, while "-1", "1.5" and " 3" fail
            // to parse.
            bool ok = UInt32.TryParse(text, NumberStyles.None, cultureInfo, out uint u);
            d = u;
            return ok;
        }
    }
}
