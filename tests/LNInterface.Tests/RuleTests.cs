/*
 * Pins down two library rules: when LReturn copies ErrorMsg into ErrorMsgDetail, and the numbers
 * behind LEmailPushMode's members.
 */
using LNInterface;
using Xunit;

namespace LNInterface.Tests {

    /// <summary>
    /// The library's own rules: LReturn's detail fallback and LEmailPushMode's stored values.
    /// </summary>
    public class RuleTests {

        [Fact]
        public void ErrorMsgDetailFallsBackToErrorMsgOnlyWhenNull() {
            // Only a null detail falls back to ErrorMsg: an explicit "" is kept, and a success
            // with a null ErrorMsg leaves the detail null.
            Assert.Equal("short", new LReturn(false, null, "short").ErrorMsgDetail);
            Assert.Equal("", new LReturn(false, null, "short", "").ErrorMsgDetail);
            Assert.Null(new LReturn(true, 1, null).ErrorMsgDetail);
        }

        [Fact]
        public void EmailPushModeKeepsItsStoredValues() {
            // Fails if Text or Html is reordered or renumbered.
            Assert.Equal(0, (int)LEmailPushMode.Text);
            Assert.Equal(1, (int)LEmailPushMode.Html);
        }
    }
}
