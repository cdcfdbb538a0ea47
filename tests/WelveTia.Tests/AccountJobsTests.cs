using Stubs.Server;
using WelveTia.Helper;
using WelveTia.Tests.Support;
using WelveTia.Views;
using Xamarin.Forms;
using Xunit;
using Xunit.Abstractions;

namespace WelveTia.Tests
{
    public class AccountJobsTests
    {
        readonly ITestOutputHelper _out;
        public AccountJobsTests(ITestOutputHelper output) => _out = output;

        static string LastCode(string phone)
        {
            lock (Sms.Outbox) return Sms.Outbox.Last(m => m.Phone == phone).Text.Split(' ').Last();
        }

        static void LogIn(Phone phone, string number)
        {
            phone.WaitFor<HomePage>();
            phone.Screen.Tap("MyProfile");
            phone.WaitFor<LoginPage>();
            phone.Screen.Type("Mobile", number);
            phone.Screen.Tap("next");
            phone.WaitFor<LoginConfirmPage>();
            var code = LastCode(number);
            for (int i = 0; i < 4; i++) phone.Screen.Type("- #" + (i + 1), code[i].ToString());
            phone.Screen.Tap("Login");
            phone.WaitFor(() => WebApiServices.loggedIn && phone.Page is HomePage);
        }

        [Fact]
        public void Scratch()
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            using var server = new ShopServer();
            using var phone = new Phone(server);
            _out.WriteLine("start " + sw.Elapsed);
            LogIn(phone, "01000000001");
            _out.WriteLine("login " + sw.Elapsed);
            phone.Screen.Tap("MyProfile");
            phone.WaitFor<MyAccountPage>();
            phone.Screen.Tap("EditMyInfo");
            phone.WaitFor<EditMyInfoPage>();
            phone.Screen.Type("nameEntry", "");
            phone.Screen.Tap("save");
            phone.Screen.Type("nameEntry", "Dina");
            phone.Screen.Type("emailEntry", "bad@");
            phone.Screen.Tap("save");
            phone.Screen.Type("emailEntry", "dina@example.com");
            phone.Screen.Type("birthDatePicker", "1990-05-17");
            _out.WriteLine("edit " + sw.Elapsed);
            phone.Screen.Tap("save");
            _out.WriteLine("save " + sw.Elapsed);
            phone.Screen.Settle();
            Thread.Sleep(2000);
            phone.Screen.Settle();
            _out.WriteLine(phone.Screen.Text());
            foreach (var e in phone.Errors) _out.WriteLine(e.ToString());
        }
    }
}
