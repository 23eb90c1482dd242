using SyleNo.Common.Common;
using Xunit;

namespace SyleNo.Common.Tests
{
    public class AssemblyInfoTests
    {
        [Fact]
        public void AssemblyInfo_ReadsTheLibrarysAttributes()
        {
            Assert.Equal("SyleNo.Common", AssemblyInfo.AssemblyTitle);
            Assert.Equal("1.0.0.0", AssemblyInfo.AssemblyVersion);
            Assert.Equal("SyleNo.Common", AssemblyInfo.AssemblyProduct);
            Assert.Equal("SyleNo", AssemblyInfo.AssemblyCompany);
            // Contains rather than Equal, so extra text around the name in the notice still
            // passes.
            Assert.Contains("SyleNo", AssemblyInfo.AssemblyCopyright);
            Assert.NotEmpty(AssemblyInfo.AssemblyDescription);
        }
    }
}
