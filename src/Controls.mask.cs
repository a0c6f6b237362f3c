/*
 * Defines bit flags for the day, hour, minute and second units, and a public enum that names each
 * contiguous run of those units by its combined flag value.
 */
using System;
using DevExpress.XtraEditors.Mask;

namespace WITH.Control {
    [Flags]
    enum AllowedInput {
        Seconds = 1,
        Minutes = 2,
        Hours = 4,
        Days = 8
    }

    public enum TimeSpanAllowedInput {
        /// <summary>
        /// DHMS is 8|4|2|1 = 15 and DHM is 14, so ANDing a value with one AllowedInput flag tests
        /// whether that unit is included.
        /// </summary>
        DHMS = AllowedInput.Days | AllowedInput.Hours | AllowedInput.Minutes | AllowedInput.Seconds,
        DHM = AllowedInput.Days | AllowedInput.Hours | AllowedInput.Minutes,
        DH = AllowedInput.Days | AllowedInput.Hours,
        D = AllowedInput.Days,
        HMS = AllowedInput.Hours | AllowedInput.Minutes | AllowedInput.Seconds,
        HM = AllowedInput.Hours | AllowedInput.Minutes,
        H = AllowedInput.Hours,
        MS = AllowedInput.Minutes | AllowedInput.Seconds,
        M = AllowedInput.Minutes,
        S = AllowedInput.Seconds
    }

}
