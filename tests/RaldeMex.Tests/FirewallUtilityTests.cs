/*
 * Checks that where no Windows firewall API exists, each FirewallUtility call returns
 * E_NOINTERFACE instead of throwing and leaves isAllowed null. Install and Uninstall depend on
 * this when they ignore its result.
 */
using Xunit;

namespace RaldeMex.Tests
{
    public class FirewallUtilityTests
    {
        [Fact]
        public void WithoutTheFirewallApiEveryCallSaysNoInterface()
        {
            string error;
            bool? isAllowed;
            Assert.Equal(HRESULT.E_NOINTERFACE, FirewallUtility.IsApplicationAllowed("/opt/app.exe", out error, out isAllowed));
            Assert.Null(isAllowed);
            Assert.Equal(HRESULT.E_NOINTERFACE, FirewallUtility.AllowApplication("App", "/opt/app.exe", "App", out error));
            Assert.Equal(HRESULT.E_NOINTERFACE, FirewallUtility.RemoveApplication("App", "/opt/app.exe", out error));
        }
    }
}
