// Stand-in for the outside POP3 library that the program calls as Email.POP3.POPClient.
// Written from the program's calls alone; the POP3 protocol itself is handed on to MailKit.
using System;
using System.Threading;
using MailKit.Net.Pop3;
using MailKit.Security;

namespace Email.POP3
{
    public class POPClient
    {
        private Pop3Client client = new Pop3Client();
        private CancellationTokenSource cancel = new CancellationTokenSource();
        private volatile bool busy;

        public event EventHandler AuthenticationBegan;
        public event EventHandler AuthenticationFinished;
        public event EventHandler CommunicationBegan;
        public event EventHandler CommunicationOccured;
        public event EventHandler CommunicationLost;
        public event EventHandler MessageTransferBegan;
        public event EventHandler MessageTransferFinished;

        /// <summary>True only while a session is open and logged in.</summary>
        public bool Connected
        {
            get { return client.IsConnected && client.IsAuthenticated; }
        }

        /// <summary>Opens a plain POP3 connection; failure leaves the client unconnected.</summary>
        public void Connect(string server, int port)
        {
            Disconnect();
            client = new Pop3Client();
            cancel = new CancellationTokenSource();
            Raise(CommunicationBegan);
            busy = true;
            try
            {
                client.Connect(server, port, SecureSocketOptions.None, cancel.Token);
                Raise(CommunicationOccured);
            }
            catch
            {
            }
            busy = false;
        }

        /// <summary>Logs in; a refused login leaves Connected false.</summary>
        public void Authenticate(string user, string password)
        {
            Raise(AuthenticationBegan);
            busy = true;
            try
            {
                // One USER/PASS attempt, not one per SASL mechanism.
                client.AuthenticationMechanisms.Clear();
                client.Authenticate(user, password, cancel.Token);
                Raise(AuthenticationFinished);
            }
            catch
            {
            }
            busy = false;
        }

        /// <summary>
        /// Ends the session (QUIT, so deletions take effect); safe when not connected. Called from
        /// another thread while a log-in waits on the server, it stops that log-in.
        /// </summary>
        public void Disconnect()
        {
            cancel.Cancel();
            if (busy)
            {
                // Closing the connection under the waiting command is what stops it.
                client.Dispose();
                return;
            }
            if (!client.IsConnected)
            {
                return;
            }
            try
            {
                client.Disconnect(true, CancellationToken.None);
            }
            catch
            {
                client.Dispose();
            }
            Raise(CommunicationLost);
        }

        public int GetMessageCount()
        {
            return Connected ? client.Count : 0;
        }

        /// <summary>n is the POP3 message number, 1 = oldest.</summary>
        public Email.MIMEParser.Message GetMessageHeader(int n)
        {
            return GetMessage(n, true);
        }

        public Email.MIMEParser.Message GetMessage(int n, bool onlyHeader)
        {
            if (!Connected || n < 1 || n > client.Count)
            {
                return null;
            }
            Raise(MessageTransferBegan);
            try
            {
                using (var raw = new System.IO.MemoryStream())
                {
                    client.GetStream(n - 1, onlyHeader, cancel.Token).CopyTo(raw);
                    return new Email.MIMEParser.Message(raw.ToArray());
                }
            }
            catch
            {
                return null;
            }
            finally
            {
                Raise(MessageTransferFinished);
            }
        }

        /// <summary>True when the server accepted DELE for message number n.</summary>
        public bool DeleteMessage(int n)
        {
            if (!Connected || n < 1 || n > client.Count)
            {
                return false;
            }
            try
            {
                client.DeleteMessage(n - 1, cancel.Token);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
