/*
 * Console tool that asks for Azure AD details, reads the client secret without echoing it,
 * encrypts it and writes the values into the EDCS gateway's processor configuration file. Main
 * gathers the input and hands the client ID, tenant ID, encrypted secret and user name to
 * UpdateEdcsGatwayConfiguration. That method locates the file relative to the working directory
 * and passes the values as an AzureAdArguments to XmlSerialisationHelper.
 */
namespace CYRETIX.Sequoia.EP.AzureAd
{
	using CYRETIX.Common.FileSystem;
	using System;

	internal class Program
	{
		private static void Main(string[] args)
		{
			Console.Title = "Azure AD: EDCS Gateway Utility";

			Console.Clear();
			Console.WriteLine("This utility will update the EDCS gateway configuration XML file.");
			Console.WriteLine("Only continue if you are moving from Basic Authentication to Azure AD OAuth authentication, and you know the following:");
			Console.WriteLine("1) Azure AD Username");
			Console.WriteLine("2) Azure AD Client ID");
			Console.WriteLine("3) Azure AD Tenant ID");
			Console.WriteLine("4) Azure AD Client Secret");
			Console.Write("Continue: Y/N: ");
			var continueUpdate = Console.ReadLine();
			// Only an answer of N or n exits; any other reply, including an empty line, carries on
			// to the prompts.
			if ("N".Equals(continueUpdate, StringComparison.OrdinalIgnoreCase))
			{
				Environment.Exit(0);
			}

			Console.WriteLine("############################");
			string secretKey = null;
			Console.Write("Enter Application (client) ID: ");
			var clientId = Console.ReadLine();

			Console.Write("Azure AD User Name: ");
			var username = Console.ReadLine();

			Console.Write("Enter Directory (tenant) ID: ");
			var tenantId = Console.ReadLine();

			Console.Write("Enter App Registration Client Secrets Value");
			Console.Write("(value will not be displayed on the screen): ");

			// Reads keys without echo until Enter. Backspace drops the last character and every
			// other key's KeyChar is appended. Typing a, b, Backspace, c then Enter leaves "ac";
			// pressing Enter straight away leaves secretKey null.
			while (true)
			{
				var secretKeyKey = Console.ReadKey(true);
				if (secretKeyKey.Key == ConsoleKey.Enter)
				{
					break;
				}

				if (secretKeyKey.Key == ConsoleKey.Backspace)
				{
					if (!string.IsNullOrEmpty(secretKey))
					{
						secretKey = secretKey.Substring(0, secretKey.Length - 1);
					}

					continue;
				}

				secretKey += secretKeyKey.KeyChar;
			}

			// The client ID and the typed secret go to DesEncryption.Encrypt, and its result, not
			// the typed value, is what is stored as Key.
			var encryptionKey = DesEncryption.Encrypt(clientId, secretKey);
			UpdateEdcsGatwayConfiguration(clientId, tenantId, encryptionKey, username);
			Console.Write(Environment.NewLine);
			Console.WriteLine("Data successfully updated");
			Console.Write("Hit enter key to exit....");
			Console.ReadLine();
			Environment.Exit(0);
		}

		private static void UpdateEdcsGatwayConfiguration(string clientId, string tennantId, string encrypedData, string username)
		{
			var fileSystemFactory = new FileSystemFactory();
			// Two levels above the working directory, then EdcsGateway: run from
			// D:\Apps\Tools\AzureAd, this resolves to D:\Apps\EdcsGateway.
			var sequoiaGatewayPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(Environment.CurrentDirectory, "..", "..", "EdcsGateway"));
			var sequoiaDirectoryWrapper = fileSystemFactory.GetDirectoryWrapper(sequoiaGatewayPath);
			// Each missing-path check prints a message and returns before the file is opened.
			if (sequoiaDirectoryWrapper.Exists == false)
			{
				Console.WriteLine(Environment.NewLine);
				Console.WriteLine($"Unable to find {sequoiaDirectoryWrapper}");
				Console.WriteLine("Update failed");
				return;
			}

			var configFileName = "CYRETIX.Sequoia.EP.Processor.Config.xml";
			var sequoiaGatewayFilePath = System.IO.Path.Combine(sequoiaGatewayPath, configFileName);
			var sequoiaGatewayFileWrapper = fileSystemFactory.GetFileWrapper(sequoiaGatewayFilePath);
			if (sequoiaGatewayFileWrapper.Exists == false)
			{
				Console.WriteLine(Environment.NewLine);
				Console.WriteLine($"Unable to find {configFileName}");
				Console.WriteLine("Update failed");
				return;
			}

			var xmlSerialisationHelper = new XmlSerialisationHelper(sequoiaGatewayFileWrapper);
			// Any exception from the update is caught and printed here instead of propagating out
			// of Main.
			try
			{
				xmlSerialisationHelper.UpdateEdcsGatewayConfiguration(new AzureAdArguments
				{
					ClientId = clientId,
					Key = encrypedData,
					TenantId = tennantId,
					UserName = username
				});
			}
			catch (Exception e)
			{
				Console.WriteLine(Environment.NewLine);
				Console.WriteLine("Update failed");
				Console.WriteLine($"Reason update failed{e}");
			}
		}
	}
}
