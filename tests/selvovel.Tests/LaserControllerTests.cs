/*
 * Checks that values saved by SaveParam come back through OpenParam, starting from a deleted
 * ./config.xml.
 */
using System.IO;
using Xunit;

namespace selvovel.Tests
{
    public class LaserControllerTests
    {
        [Fact]
        public void OpenParamGivesBackWhatSaveParamWrote()
        {
            // Without the file, OpenParam is expected to yield the default passwords.
            File.Delete("./config.xml");
            LaserController fresh = new LaserController();
            fresh.OpenParam();
            Assert.Equal("123456", fresh.PwdEng);
            Assert.Equal("345678", fresh.PwdSu);

            fresh.PwdEng = "eng-changed";
            fresh.PwdSu = "su-changed";
            fresh.SaveParam();
            LaserController ls = new LaserController();
            ls.OpenParam();

            Assert.Equal("eng-changed", ls.PwdEng);
            Assert.Equal("su-changed", ls.PwdSu);
            // Values left unchanged must survive the round trip as well.
            Assert.Equal(fresh.PwdMove, ls.PwdMove);
            Assert.NotEmpty(ls.PwdMove);
        }
    }
}
