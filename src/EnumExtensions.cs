using System;

namespace WITH.Control
{
    /// <summary>
    ///     Class that supports the extensions methods
    ///     for the Enum types
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        ///     Check if a flags enumeration has a specific flag set.
        /// </summary>
        /// <param name="flags">Flags enumeration to check</param>
        /// <param name="flag">Flag to check for</param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        public static bool Contains(this Enum flags, Enum flag)
        {
            // Only enums marked with FlagsAttribute are accepted; any other enum throws
            // InvalidOperationException before the bits are compared.
            flags.AssertIsFlags();

            var flagsValue = Convert.ToUInt64(flags);
            var flagValue = Convert.ToUInt64(flag);

            // True only when every bit of flag is also set in flags, e.g. 0b0110 contains 0b0100
            // but not 0b1100. A zero flag always matches.
            return (flagsValue & flagValue) == flagValue;
        }

        /// <summary>
        ///     Check if a type is a Flags enumeration
        /// </summary>
        /// <param name="type">Enum type</param>
        /// <returns></returns>
        public static bool IsFlagsEnum(this Type type)
        {
            var attributes = (FlagsAttribute[])type.GetCustomAttributes(typeof(FlagsAttribute), false);

            return attributes.Length > 0;
        }

        /// <summary>
        ///     Check if the enumerated type is a Flags enumeration
        ///     and throw an exception if not
        /// </summary>
        /// <param name="flags"></param>
        /// <exception cref="InvalidOperationException">If the enumeration is not of FLAG type.</exception>
        public static void AssertIsFlags(this Enum flags)
        {
            var type = flags.GetType();

            if (!type.IsFlagsEnum())
                throw new InvalidOperationException(string.Format("El enumerado {0} ha de ser de tipo FLAG", type));
        }
    }
}
