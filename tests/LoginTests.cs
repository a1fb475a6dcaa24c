/*
 * Drives the login flow through AndroidHost, from the splash screen to either the login screen or
 * the main screen, then through field checks, portal answers and the stored preferences. Each test
 * feeds text, checks and clicks into named views, then waits with RunUntil for the screen or
 * dialog state it asserts. Tests that need an altered portal answer first write a changed copy of
 * portal.json into DataFolder and call StartPortal on it, before any login is attempted.
 */
using System.IO;
using Android.App;
using renroria.Login;
using renroria.Mergin;
using Xunit;

namespace renroria.Tests
{
    public class LoginTests : AppTest
    {
        [Fact]
        public void SplashOpensLoginThenMainScreenOnceALoginIsRemembered()
        {
            // With nothing stored, there is no remembered login, so the splash screen must lead to
            // the login screen.
            Store();
            AndroidHost.Start(DataFolder);
            Assert.IsType<SplashScreen>(AndroidHost.Top);
            // The splash is still on top after 2800 ms, so its hand-off comes later than that;
            // RunUntil then waits for it.
            AndroidHost.RunFor(2800);
            Assert.IsType<SplashScreen>(AndroidHost.Top);
            RunUntil(() => AndroidHost.Top is LoginMainCALRONO);
            // A single entry on the stack shows that the splash finished itself rather than
            // staying beneath the next screen.
            Assert.Single(AndroidHost.Stack);

            // With the three login keys stored, the same start skips the login screen and lands on
            // MainActivity.
            Store(("AgentTxt", "A1001"), ("PasswordTxt", "pass1001"), ("AgentIDLogin", "A1001"));
            AndroidHost.Start(DataFolder);
            RunUntil(() => AndroidHost.Top is MainActivity);
            Assert.Single(AndroidHost.Stack);
        }

        [Fact]
        public void GoodLoginStoresTheAgentPlaysTheAnimationAndOpensTheMainScreen()
        {
            Start(typeof(LoginMainCALRONO));
            Assert.Equal("Ver. 1.2", Text("tv_version"));
            AndroidHost.Type("usenameTxt_login", "A1001");
            AndroidHost.Type("PasswordTxt_login", "pass1001");
            AndroidHost.Check("RememberCheckbox");
            AndroidHost.Click("LoginBtn");

            // The success animation frame replaces the login form before the screen changes, so
            // the login screen is still on top while the animation plays.
            RunUntil(() => Shown("FrameLayoutLottie"));
            Assert.False(Shown("LinearLoginAll"));
            Assert.Contains("animation_view LottieAnimationView AnimLottie/account_success.json played", AndroidHost.Screen());
            Assert.IsType<LoginMainCALRONO>(AndroidHost.Top);
            RunUntil(() => AndroidHost.Top is MainActivity);
            Assert.Single(AndroidHost.Stack);
            // Name and level come from the agent record for A1001, not from the typed fields, and
            // reach MainActivity as intent extras.
            Assert.Equal("Ahmad Faizal", AndroidHost.Top.Intent.GetStringExtra("FullName"));
            Assert.Equal("Stock Agent (L1)", AndroidHost.Top.Intent.GetStringExtra("AgentLevelCode"));
            Assert.Equal("A1001", Pref("AgentIDLogin"));
            Assert.Equal("Stock Agent (L1)", Pref("AgentLevel"));
            // Remember me was checked, so the typed ID and password are stored as well as the
            // agent ID.
            Assert.Equal("A1001", Pref("AgentTxt"));
            Assert.Equal("pass1001", Pref("PasswordTxt"));
        }

        [Fact]
        public void LoginWithoutRememberMeStoresNoCredentials()
        {
            // The old credentials are seeded so the test can see that a login without Remember me
            // overwrites them with empty strings rather than leaving them in place.
            Start(typeof(LoginMainCALRONO), ("AgentTxt", "old"), ("PasswordTxt", "old"));
            AndroidHost.Type("usenameTxt_login", "L0001");
            AndroidHost.Type("PasswordTxt_login", "pass0001");
            AndroidHost.Click("LoginBtn");
            RunUntil(() => AndroidHost.Top is MainActivity);
            Assert.Equal("L0001", Pref("AgentIDLogin"));
            Assert.Equal("", Pref("AgentTxt"));
            Assert.Equal("", Pref("PasswordTxt"));
        }

        [Fact]
        public void LoginRefusesEmptyFieldsAndEachAnswerOfThePortal()
        {
            Start(typeof(LoginMainCALRONO));
            // Field checks come before any portal call: an empty ID flags the ID field, then an
            // empty password flags the password field, and no dialog opens for either.
            AndroidHost.Click("LoginBtn");
            Assert.Equal("Fill in your Agent Id", Error("usenameTxt_login"));
            AndroidHost.Type("usenameTxt_login", "A1001");
            AndroidHost.Click("LoginBtn");
            Assert.Equal("Fill in your Password", Error("PasswordTxt_login"));
            Assert.Null(AndroidHost.OpenDialog);

            // The portal refuses each pair with its own message in ValidatTxtview, and the login
            // screen stays on top.
            foreach (var (agent, password, message) in new[]
            {
                ("A1001", "wrong", "Please Check your Agent ID and Password"),
                ("A2001", "pass2001", "User is already logged in from anouther device")
            })
            {
                AndroidHost.Type("usenameTxt_login", agent);
                AndroidHost.Type("PasswordTxt_login", password);
                AndroidHost.Click("LoginBtn");
                // The dialog opened by the click is gone once the answer is handled, so its
                // absence marks the end of the call.
                RunUntil(() => AndroidHost.OpenDialog == null);
                Assert.Equal(message, Text("ValidatTxtview"));
                Assert.IsType<LoginMainCALRONO>(AndroidHost.Top);
            }
        }

        [Fact]
        public void LoginCopesWithAnOldAppAnUnreachableServerAndAnAnswerThatIsNoAgent()
        {
            string data = Path.Combine(DataFolder, "portal.json");
            // Raising LowestVersion to 2.0, above the app's shown 1.2, makes the app report itself
            // as too old.
            File.WriteAllText(data, File.ReadAllText("portal.json").Replace("\"LowestVersion\": \"1.0\"", "\"LowestVersion\": \"2.0\""));
            StartPortal(data);
            Start(typeof(LoginMainCALRONO));
            AndroidHost.Type("usenameTxt_login", "A1001");
            AndroidHost.Type("PasswordTxt_login", "pass1001");
            AndroidHost.Click("LoginBtn");
            RunUntil(() => AndroidHost.OpenDialog == null);
            Assert.Equal("Please Update Your App", Text("ValidatTxtview"));

            // With the portal stopped, the failure shows as a toast instead of a message in
            // ValidatTxtview.
            StopPortal();
            AndroidHost.Click("LoginBtn");
            RunUntil(() => AndroidHost.OpenDialog == null);
            Assert.Equal(new[] { "Connection Timeout: Check your internet connection" }, AndroidHost.Toasts);
            Assert.IsType<LoginMainCALRONO>(AndroidHost.Top);

            // A non-JSON page and an empty array both carry no agent, and the login screen must
            // stay on top for each.
            foreach (var answer in new[] { "<html>Server Error</html>", "[]" })
            {
                Answer(answer);
                AndroidHost.Click("LoginBtn");
                RunUntil(() => AndroidHost.OpenDialog == null);
                Assert.IsType<LoginMainCALRONO>(AndroidHost.Top);
            }
        }

        [Fact]
        public void PasswordsWithQuerySignsReachThePortalAtLoginAndInGetAgentData()
        {
            string data = Path.Combine(DataFolder, "portal.json");
            // The new password holds &, + and #, which would split or cut a query string if sent
            // unescaped, so both the direct call and the login passing shows they escape it.
            File.WriteAllText(data, File.ReadAllText("portal.json").Replace("\"pass1001\"", "\"p&ss+1001#\""));
            StartPortal(data);
            Assert.Contains("\"AgentCode\":\"A1001\"", LoginMainCALRONO.GetAgentData("A1001", "p&ss+1001#").ToString());

            Start(typeof(LoginMainCALRONO));
            AndroidHost.Type("usenameTxt_login", "A1001");
            AndroidHost.Type("PasswordTxt_login", "p&ss+1001#");
            AndroidHost.Click("LoginBtn");
            RunUntil(() => AndroidHost.Top is MainActivity);
        }
    }
}
