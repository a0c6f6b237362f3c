/*
 * Tests Contains and IsFlagsEnum. Contains checks bits on a [Flags] enum, and on an enum without
 * [Flags] it throws InvalidOperationException instead of testing bits.
 */
using System;
using System.Windows.Forms;
using WITH.Control;
using Xunit;

namespace ControlTests
{
    public class EnumExtensionsTests
    {
        [Fact]
        public void ContainsReadsFlagsAndRefusesOtherEnums()
        {
            Assert.True((AnchorStyles.Top | AnchorStyles.Left).Contains(AnchorStyles.Top));
            Assert.False((AnchorStyles.Top | AnchorStyles.Left).Contains(AnchorStyles.Bottom));
            // TimeSpanAllowedInput has no [Flags], so even a plausible subset check throws.
            Assert.Throws<InvalidOperationException>(() => TimeSpanAllowedInput.HM.Contains(TimeSpanAllowedInput.H));
            Assert.True(typeof(AnchorStyles).IsFlagsEnum());
            Assert.False(typeof(TimeSpanAllowedInput).IsFlagsEnum());
        }
    }
}
