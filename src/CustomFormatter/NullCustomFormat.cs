/*
 * Format provider whose formatter writes the text null for null arguments in composite formatting,
 * and otherwise uses the argument's IFormattable output with the given format, or plain ToString.
 */
using System;
namespace SyleNo.Common.CustomFormatter
{

    public class NullCustomFormat : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type service)
        {
            if (service == typeof(ICustomFormatter))
                return this;
            return null;
        }

        public string Format(string format, object arg, IFormatProvider provider)
        {
            if (arg == null)
                return "null";

            var formattable = arg as IFormattable;
            if (formattable != null)
                return formattable.ToString(format, provider);

            return arg.ToString();
        }

    }

}
