/*
 * Defines the typed POP3 reader settings: host, port, SSL flag, credentials and a poll interval
 * counted in minutes.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.Email
{
	public interface IPop3EmailReaderCfg : IInputReaderCustomCfg
	{
		string HostName { get; set; }
		int Port { get; set; }
		bool UseSsl { get; set; }
		string UserName { get; set; }
		string Password { get; set; }

        int PollIntervalInMinutes { get; set; }
	}
}
