/*
 * Tests licence checks in two ways. Local validation is run on licences that have been made
 * expired, suspended, or used up, and each error message must name the reason. A fixture starts a
 * local licence server process on a free loopback port and waits until it accepts connections. The
 * online client is then pointed at that server, and it must report refusals as a missing licence
 * or as a failed registration result. The fixture is shared by the tests of its class and stops
 * the process at the end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using belsano.LicenseCore;
using belsano.LicenseCore.LicenseClient;
using belsano.LicenseModels;
using Xunit;

namespace DRAROVIO.Tests.License
{
    public class LicenseValidationTests
    {
        [Fact]
        public void Validate_without_a_licence_refuses()
        {
            string err;
            // No licence has been registered in the test process, so validation fails with the
            // not-registered message.
            Assert.False(CSLicenseValidation.Validate(CSLicenseManager.CurrentLicense, out err));
            Assert.Equal("软件没有注册！", err);
        }

        /// <summary>
        /// Each entry pairs a substring the error message must contain with a change that makes an
        /// otherwise valid licence fail.
        /// </summary>
        public static TheoryData<string, Action<CSLicense>> Refused = new TheoryData<string, Action<CSLicense>> {
            { "到期", l => l.ExpireDate = DateTime.Today.AddDays(-3) },
            { "暂停使用", l => l.Status = LicStatus.暂停使用 },
            // The run being validated is counted first: the 6th day of 5, the 4th start of 3.
            { "天数", l => { l.IsDayLimit = true; l.LimitDays = 5; l.LimitDaysUsed = 5; l.LastAccessTime = DateTime.Today.AddDays(-1); } },
            { "次数", l => { l.IsTimesLimit = true; l.LimitTimes = 3; l.LimitTimesUsed = 3; } },
        };

        [Theory]
        [MemberData(nameof(Refused))]
        public void Validate_refuses_an_expired_stopped_or_used_up_local_licence(string reason, Action<CSLicense> spoil)
        {
            // Online validation is turned off and the licence expires in 30 days, so only the
            // change applied by the theory entry can make validation fail.
            CSLicense lic = new CSLicense() {
                LicenseID = "LIC-1", RegisterNo = "REG-1", IsValidateLicenseOnline = false,
                ExpireDate = DateTime.Today.AddDays(30),
            };
            spoil(lic);
            string err;
            Assert.False(CSLicenseValidation.Validate(lic, out err));
            Assert.StartsWith("验证授权证书失败", err);
            Assert.Contains(reason, err);
        }
    }

    /// <summary>Starts the licence server stand-in on a free port of 127.0.0.1 and stops it after.</summary>
    public sealed class LicenseServerFixture : IDisposable
    {
        private readonly Process _process;
        public readonly string Url;

        public LicenseServerFixture()
        {
            // Binding to port 0 makes the system pick a free port, which is read back and released
            // so the server process can bind to it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            string exe = Path.Combine(Path.GetDirectoryName(typeof(LicenseServerFixture).Assembly.Location), "LicenseServer.exe");
            // On Mono the program is started through the mono runtime with the quoted exe path as
            // its first argument; otherwise the exe runs directly, and in both cases the port is
            // passed as the last argument.
            bool mono = Type.GetType("Mono.Runtime") != null;
            _process = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + port) {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
            });
            // The empty handlers and asynchronous reads keep both redirected pipes drained, so the
            // child process never blocks on a full output buffer.
            _process.OutputDataReceived += (s, e) => { };
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            // Tries to connect every 200 ms until a connection is accepted, giving up after 30
            // seconds or as soon as the process has exited.
            for (DateTime end = DateTime.Now.AddSeconds(30); ; System.Threading.Thread.Sleep(200)) {
                try {
                    using (TcpClient c = new TcpClient("127.0.0.1", port)) break;
                } catch (SocketException) {
                    if (_process.HasExited || DateTime.Now > end) throw new InvalidOperationException("licence server stand-in did not start");
                }
            }
        }

        public void Dispose()
        {
            // Kill is called only on a process that is still running, and the wait is capped at 5
            // seconds so Dispose cannot hang.
            if (!_process.HasExited) _process.Kill();
            _process.WaitForExit(5000);
            _process.Dispose();
        }
    }

    public class LicenseServerTests : IClassFixture<LicenseServerFixture>
    {
        private readonly IDataServiceClient _client;

        public LicenseServerTests(LicenseServerFixture server)
        {
            // Every test in this class gets a client bound to the same server URL, because
            // IClassFixture creates the fixture once for the class.
            _client = DataServiceClientProvider.Create(server.Url);
        }

        [Fact]
        public void Online_validation_is_refused()
        {
            // An unreachable server throws here; a refusal comes back as no licence.
            Assert.Null(_client.GetLicenseData("LIC-1", "REG-1", true));
        }

        [Fact]
        public void Registration_is_refused_with_the_server_reason()
        {
            // The register number is checked first; the second request must go to the same server.
            Assert.Equal("", _client.ValidateRegisterNo("LIC-1", "REG-1"));
            // The refused registration comes back as a result object rather than an exception, and
            // its message names both the refused request and the licence ID.
            ModelRegisteResult r = _client.Register("LIC-1", "REG-1", "HID-1");
            Assert.False(r.Success);
            Assert.Null(r.License);
            Assert.Contains("refused Register", r.ErrorMessage);
            Assert.Contains("LIC-1", r.ErrorMessage);
        }
    }
}
