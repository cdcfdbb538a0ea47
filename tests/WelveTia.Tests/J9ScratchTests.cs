using WelveTia.Tests.Support;
using WelveTia.Views;
using Xunit;
using Xunit.Abstractions;

namespace WelveTia.Tests
{
    public class J9ScratchTests
    {
        readonly ITestOutputHelper o;
        public J9ScratchTests(ITestOutputHelper o) => this.o = o;

        [Fact]
        public void Scratch()
        {
            using var server = new ShopServer();
            using var phone = new Phone(server);
            phone.WaitFor<HomePage>();
            var s = phone.Screen;
            try
            {
                foreach (var line in File.ReadAllLines("/tmp/j9scratch/cmds.txt"))
                {
                    if (line.StartsWith("#") || line.Trim().Length == 0) continue;
                    o.WriteLine("> " + line);
                    if (line.StartsWith("code")) { var code = Stubs.Server.Sms.Outbox.Last().Text; code = code.Substring(code.Length - 4); for (int i = 0; i < 4; i++) s.Type("- #" + (i + 1), code[i].ToString()); o.WriteLine("code " + code); continue; }
                    try { s.Step(line); } catch (Exception e) { o.WriteLine("!! " + e.Message); }
                    o.WriteLine(s.Text());
                }
            }
            finally { foreach (var e in phone.Errors) o.WriteLine(e.ToString()); }
        }
    }
}
