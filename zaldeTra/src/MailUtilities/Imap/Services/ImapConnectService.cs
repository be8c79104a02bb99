/*
 * Opens, authenticates and closes a MailKit IMAP session, with a blocking and a Task-based form of
 * each step. Callers connect first, then authenticate on the same client, and disconnect last.
 * Each public method catches the exceptions from its MailKit calls and returns them in an
 * ImapConnectionResponse with ConnectionCode.Failed and the exception in Error, so they are not
 * thrown. The blocking connect replaces the caller's client through a ref parameter and attaches a
 * file protocol logger, while the async connect uses the client it is given. The disconnect
 * methods also dispose the client's protocol logger.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using zaldeTra;
using zaldeTra.MailUtilities.Imap.Models;
using zaldeTra.MailUtilities.Imap.Responses;
using zaldeTra.MailUtilities.Imap.Enums;
using zaldeTra.MailUtilities.Imap;

//-- Imap Connection & Authentication --//

namespace zaldeTra.MailUtilities.Imap.Services
{
    public static class ImapConnectService
    {
        //---- Sync Methods For Imap Connection ----//

        public static ImapConnectionResponse TryConnectToImapServer(ref ImapClient imapServer, MailServerModel mailServer, CancellationToken cancelToken)
        {
            // Only the address is checked here. A null or empty address fails before any network
            // work, with a fixed message asking the user for the server address and port.
            if (ValidateImapServerData(mailServer.ImapServerAddress))
            {
                try
                {

                    // Any previous client is disposed before the ref parameter is repointed, so
                    // the old instance is not left open. A null client is skipped.
                    imapServer?.Dispose();
                    // The new client writes the protocol exchange to the file at
                    // ProtocolLoggerPath, appending rather than overwriting. Because imapServer is
                    // ref, the caller's variable holds this client even if Connect below throws.
                    imapServer = new ImapClient(new ProtocolLogger(mailServer.ProtocolLoggerPath, true));
                    // The port comes straight from the model, and the security mode is mapped from
                    // the app's enum to MailKit's SecureSocketOptions.
                    imapServer.Connect(mailServer.ImapServerAddress, mailServer.Port, ConvertCommunicationProtocolWrapper(mailServer.SecureCommunicationProtocol), cancelToken);
                }
                catch (Exception exc)
                {
                    return new ImapConnectionResponse() { ConnectionStatus = ConnectionCode.Failed, Error = exc };
                }
            }
            else
            {
                return new ImapConnectionResponse() { ConnectionStatus = ConnectionCode.Failed, Error = new Exception("Sie müssen eine Server-Addresse und ein gültigen Port eingeben." + Environment.NewLine + "In ihrem Mail-Client unter Einstellungen wird meistens die Imap-Server-Addresse und der Port aufgeführt.") };
            }

            // Reached only when validation passed and Connect returned without an exception.
            return new ImapConnectionResponse() { ConnectionStatus = ConnectionCode.Success };
        }
        private static Boolean ValidateImapServerData(string imapServerAddress)
        {
            if(string.IsNullOrEmpty(imapServerAddress))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// SSL starts TLS on the first byte, TLS connects in plain text and upgrades with STARTTLS,
        /// and Auto lets MailKit choose from the port.
        /// </summary>
        private static SecureSocketOptions ConvertCommunicationProtocolWrapper(InternetProtocolCode secureCommunicationProtocol)
        {
            switch (secureCommunicationProtocol)
            {
                case InternetProtocolCode.Auto:
                    return SecureSocketOptions.Auto;
                case InternetProtocolCode.SSL:
                    return SecureSocketOptions.SslOnConnect;
                case InternetProtocolCode.TLS:
                    return SecureSocketOptions.StartTls;
            }

            // A value outside the three cases falls back to Auto rather than throwing.
            return SecureSocketOptions.Auto;
        }
        //---- End ----//

        //---- Async TryConnect Function For Imap ----//

        public static async Task<ImapConnectionResponse> TryConnectToImapServerAsync(ImapClient imapServer, MailServerModel mailServer, CancellationToken cancelToken)
        {
            // The whole connect runs inside Task.Run. ConfigureAwait(false) keeps the continuation
            // off the caller's synchronization context.
            return await Task.Run(async () =>
            {
                
                // .Result waits synchronously for the helper task, which only checks that the
                // address is not null or empty.
                if( ValidateImapServerDataAsync(mailServer.ImapServerAddress).Result)
                {
                    try
                    {
                        // No new client or protocol logger is created here. If the passed client
                        // is already connected, MailKit's exception comes back as a Failed
                        // response.
                        await imapServer.ConnectAsync(mailServer.ImapServerAddress, mailServer.Port, ConvertCommunicationProtocolWrapperAsync(mailServer.SecureCommunicationProtocol).Result, cancelToken);
                    }
                    catch (Exception e)
                    {
                        return new ImapConnectionResponse() { ConnectionStatus = ConnectionCode.Failed, Error = e};
                    }

                    return new ImapConnectionResponse() { ConnectionStatus = ConnectionCode.Success };
                }

                return new ImapConnectionResponse() { ConnectionStatus = ConnectionCode.Failed, Error = new Exception("Sie müssen eine Server-Addresse und ein gültigen Port eingeben." + Environment.NewLine + "In ihrem Mail-Client unter Einstellungen wird meistens die Imap-Server-Addresse und der Port aufgeführt.") };
                
            }).ConfigureAwait(false);
        }
        /// <summary>
        /// Task-based twin of ValidateImapServerData with the same rule: only a null or empty
        /// address fails.
        /// </summary>
        private static async Task<Boolean> ValidateImapServerDataAsync(string imapServerAddress)
        {
            return await Task.Run( () =>
            {
                if (string.IsNullOrEmpty(imapServerAddress))
                {
                    return false;
                }

                return true;
            }).ConfigureAwait(false);
        }
        /// <summary>
        /// Task-based twin of ConvertCommunicationProtocolWrapper with the same mapping and the
        /// same Auto fallback.
        /// </summary>
        private static async Task<SecureSocketOptions> ConvertCommunicationProtocolWrapperAsync(InternetProtocolCode secureCommunicationProtocol)
        {
            return await Task.Run(() => 
            {
                switch (secureCommunicationProtocol)
                {
                    case InternetProtocolCode.Auto:
                        return SecureSocketOptions.Auto;
                    case InternetProtocolCode.SSL:
                        return SecureSocketOptions.SslOnConnect;
                    case InternetProtocolCode.TLS:
                        return SecureSocketOptions.StartTls;
                }

                return SecureSocketOptions.Auto;
            }).ConfigureAwait(false);
        }

        //---- End ----//

        //---- Sync Authentication with Username and Password ----//

        public static ImapConnectionResponse TryAuthenticateImapClient(ref ImapClient imapServer, string userAddress, string userPassword, CancellationToken cancelToken)
        {
            try
            {
                // This must follow a successful connect on the same client. Wrong credentials or
                // an unconnected client raise exceptions, which become a Failed response.
                imapServer.Authenticate(userAddress, userPassword, cancelToken);
            }
            catch (Exception exc)
            {
                return new ImapConnectionResponse() { ConnectionStatus = ConnectionCode.Failed, Error = exc };
            }

            return new ImapConnectionResponse() { ConnectionStatus = ConnectionCode.Success };

        }

        //---- End ----//

        //---- Async TryAuthenticate ----//

        public static async Task<ImapConnectionResponse> TryAuthenticateImapClientAsync(ImapClient imapServer, string userAddress, string userPassword, CancellationToken cancelToken)
            {
            return await Task.Run( async() =>
            {
                try
                {
                    // Same rules as the blocking version. The awaited call runs inside Task.Run,
                    // so its exceptions are caught by this try block.
                    await imapServer.AuthenticateAsync(userAddress, userPassword, cancelToken);
                }
                catch (Exception e)
                {
                    return new ImapConnectionResponse(){ConnectionStatus = ConnectionCode.Failed, Error = e};
                }

                return new ImapConnectionResponse() { ConnectionStatus = ConnectionCode.Success };
            }).ConfigureAwait(false);
        }

        //---- End ----//

        //---- Sync Method for Disconnect from Imap-Server ----//

        public static ImapConnectionResponse TryDisconnectFromServer(ImapClient imapServer)
        {
            try
            {
                // Passing true sends LOGOUT before the socket closes. With a null client both
                // calls are skipped and Success is returned.
                imapServer?.Disconnect(true);
                // The logger is disposed so its file is released. The client object itself is not
                // disposed here.
                imapServer?.ProtocolLogger.Dispose();
            }
            catch (Exception exc)
            {
                return new ImapConnectionResponse() { ConnectionStatus = ConnectionCode.Failed, Error = exc };
            }

            return new ImapConnectionResponse() { ConnectionStatus = ConnectionCode.Success };

        }

        //---- End ----//

        //---- Async Method for Disconnect from Imap-Server ----//

        public static async Task<ImapConnectionResponse> TryDisconnectFromServerAsync(ImapClient imapServer)
        {
            return await Task.Run(async () =>
            {
                try
                {
                    await imapServer?.DisconnectAsync(true);
                    // The logger is disposed only after DisconnectAsync completes, so the logout
                    // exchange can still be logged.
                    await Task.Run(() => imapServer?.ProtocolLogger.Dispose()).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    return new ImapConnectionResponse() { ConnectionStatus = ConnectionCode.Failed, Error = e};
                }

                return new ImapConnectionResponse() { ConnectionStatus = ConnectionCode.Success, Error = null };
            }).ConfigureAwait(false);

        }

        //---- End ----//


        //---- End of Class ----//

    }
}
