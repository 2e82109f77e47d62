/*
 * Checks that REG equals REG_BASE placed under the Software registry key prefix.
 */
using MapiConstants;
using Xunit;

namespace CommonNet.Tests
{
    public class BrandConstantsTests
    {
        [Fact]
        public void RegIsRegBaseUnderSoftware()
        {
            Assert.Equal(@"Software\" + BrandConstants.REG_BASE, BrandConstants.REG);
        }
    }
}
