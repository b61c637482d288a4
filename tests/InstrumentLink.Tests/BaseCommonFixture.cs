using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Dorderex.InstrumentLink;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// Base and Common read their folders and version from CompanyNameOEM, whose constructor needs WPF. This fixture
    /// sets the two private static fields of that constructor the tests need, as it sets them for the Dorderex
    /// brand: m_CompanyDir (OEMCompanyDir; here a temp folder ending in a separator, like the constructor's; while it
    /// is null every log path is Path.Combine(null, ...), which throws) and m_ProductVersion (the assembly revision
    /// padded to three digits, which UpdateInfoClass parses). The FTP user, password and host stay unset. Note: the
    /// program log's own calls (AddToProgramLogFile) still throw in this process, because they go through AppConst,
    /// which can't load here (see BaseCommonTests). The user settings (Properties.Settings) go to user.config under
    /// LocalApplicationData, on Linux $XDG_DATA_HOME, else $HOME/.local/share (none at all when that folder is
    /// missing): XDG_DATA_HOME points into the temp folder. The old values come back on Dispose.
    /// </summary>
    public sealed class BaseCommonFixture : IDisposable
    {
        private readonly object m_OldCompanyDir;
        private readonly object m_OldProductVersion;
        private readonly string m_OldDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private VsftpdServer m_Ftp;

        public BaseCommonFixture()
        {
            CompanyDir = Path.Combine(Path.GetTempPath(), "InstrumentLink.BaseCommon." + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(CompanyDir);
            m_OldCompanyDir = Field("m_CompanyDir").GetValue(null);
            m_OldProductVersion = Field("m_ProductVersion").GetValue(null);
            Field("m_CompanyDir").SetValue(null, CompanyDir);
            Field("m_ProductVersion").SetValue(null, typeof(CompanyNameOEM).Assembly.GetName().Version.Revision.ToString().PadLeft(3, '0'));
            DataHome = Directory.CreateDirectory(Path.Combine(CompanyDir, "data")).FullName;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
        }

        public string CompanyDir { get; }

        /// <summary>Where the user settings' user.config goes.</summary>
        public string DataHome { get; }

        /// <summary>The FTP server, started on first use so that only the update tests need vsftpd.</summary>
        public VsftpdServer Ftp => m_Ftp ??= new VsftpdServer(Path.Combine(CompanyDir, "ftp"));

        public void Dispose()
        {
            m_Ftp?.Dispose();
            Field("m_CompanyDir").SetValue(null, m_OldCompanyDir);
            Field("m_ProductVersion").SetValue(null, m_OldProductVersion);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_OldDataHome);
            try
            {
                Directory.Delete(CompanyDir, true);
            }
            catch (IOException)
            {
            }
        }

        private static FieldInfo Field(string name) =>
            typeof(CompanyNameOEM).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
    }

    /// <summary>
    /// These tests change process-wide state (the company folder, the brand, the log's size switch), so they run
    /// on their own, after the parallel collections.
    /// </summary>
    [CollectionDefinition("BaseCommon", DisableParallelization = true)]
    public class BaseCommonCollection : ICollectionFixture<BaseCommonFixture>
    {
    }

    /// <summary>
    /// Debian's vsftpd (CI: apt-get install -y vsftpd) on 127.0.0.1 and a free port: anonymous login with no
    /// password, Root served read-only, passive ports on loopback, in the foreground. As root it chroots into
    /// Root; as another user it runs as that user (run_as_launching_user).
    /// </summary>
    public sealed class VsftpdServer : IDisposable
    {
        private readonly Process m_Process;

        public VsftpdServer(string dir)
        {
            Root = Path.Combine(dir, "root");
            string empty = Path.Combine(dir, "empty");
            Directory.CreateDirectory(Root);
            Directory.CreateDirectory(empty);
            int port = FreePorts(1);
            int pasv = FreePorts(10);
            string config = Path.Combine(dir, "vsftpd.conf");
            File.WriteAllText(config, string.Join("\n",
                "listen=YES", "listen_ipv6=NO", "listen_address=127.0.0.1", "listen_port=" + port, "background=NO",
                "anonymous_enable=YES", "no_anon_password=YES", "anon_root=" + Root, "local_enable=NO", "write_enable=NO",
                "pasv_enable=YES", "pasv_address=127.0.0.1", "pasv_min_port=" + pasv, "pasv_max_port=" + (pasv + 9),
                "secure_chroot_dir=" + empty, "seccomp_sandbox=NO", "xferlog_enable=NO",
                Environment.UserName == "root" ? "" : "run_as_launching_user=YES") + "\n");

            m_Process = Process.Start(new ProcessStartInfo(File.Exists("/usr/sbin/vsftpd") ? "/usr/sbin/vsftpd" : "vsftpd", config) { RedirectStandardOutput = true, RedirectStandardError = true });
            for (int i = 0; ; i++)
            {
                try
                {
                    using TcpClient client = new TcpClient("127.0.0.1", port);
                    break;
                }
                catch (SocketException)
                {
                    if (m_Process.HasExited || i == 50)
                        throw new InvalidOperationException("vsftpd did not start: " + m_Process.StandardOutput.ReadToEnd() + m_Process.StandardError.ReadToEnd());
                    Thread.Sleep(100);
                }
            }
            Url = "ftp://127.0.0.1:" + port + "/";
        }

        /// <summary>The folder the server serves.</summary>
        public string Root { get; }

        /// <summary>The server's root URL, ending in '/'.</summary>
        public string Url { get; }

        public string User => "anonymous";

        public void Dispose()
        {
            if (!m_Process.HasExited)
                m_Process.Kill(true);
            m_Process.Dispose();
        }

        /// <summary>The first of count consecutive ports on 127.0.0.1 that are free now.</summary>
        private static int FreePorts(int count)
        {
            while (true)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int first = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                bool free = first + count <= 65535;
                for (int port = first; free && port < first + count; port++)
                {
                    try
                    {
                        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
                        listener.Start();
                        listener.Stop();
                    }
                    catch (SocketException)
                    {
                        free = false;
                    }
                }
                if (free)
                    return first;
            }
        }
    }
}
