/*
 * Holds one record of a command exchange: the text sent, the reply with trailing carriage returns
 * and line feeds stripped, and any error text. It also carries flags for timeout, console routing
 * and clearing the console first. All fields are private and exposed only through getters, so the
 * record does not change after construction.
 */
using System;

namespace GeneratorInterfaceLibrary
{
    // Status of DoWork operation...both last sent and last result
	public class DoWorkStatus
	{
        private string m_commandSent;
        private string m_dataReceived;
        private string m_errorThatOccurred;
        private bool m_timedOut;
        private bool m_consoleCommand;
        private bool m_clearConsoleFirst;

        /// <summary>
        /// TrimEnd removes every trailing CR or LF in any order, so "OK\r\n\r\n" is kept as "OK".
        /// </summary>
        private char[] m_trimChars = new char[] { '\r', '\n'};

        /// <summary>
        /// This is the success form: empty error, not timed out, and the console is not cleared.
        /// </summary>
        public DoWorkStatus(string CommandSent, string DataReceived, bool consoleCommand)
		{
            m_commandSent = CommandSent;
            m_dataReceived = DataReceived.TrimEnd(m_trimChars);
            m_errorThatOccurred = "";
            m_timedOut = false;
            m_consoleCommand = consoleCommand;
            m_clearConsoleFirst = false;
        }
        /// <summary>
        /// Only this constructor lets the caller set the clear-console flag.
        /// </summary>
        public DoWorkStatus(string CommandSent, string DataReceived, bool consoleCommand, bool clearConsoleFirst)
        {
            m_commandSent = CommandSent;
            m_dataReceived = DataReceived.TrimEnd(m_trimChars);
            m_errorThatOccurred = "";
            m_timedOut = false;
            m_consoleCommand = consoleCommand;
            m_clearConsoleFirst = clearConsoleFirst;
        }

        /// <summary>
        /// This is the failure form, which carries the error text and timeout flag while
        /// ClearConsole stays false.
        /// </summary>
        public DoWorkStatus(string CommandSent, string DataReceived, string Error, bool timedOut, bool consoleCommand)
		{
            m_commandSent = CommandSent;
			m_dataReceived = DataReceived.TrimEnd(m_trimChars);
			m_errorThatOccurred = Error;
			m_timedOut = timedOut;
            m_consoleCommand = consoleCommand;
            m_clearConsoleFirst = false;
        }

        public bool ConsoleCommand
        {
            get { return m_consoleCommand; }
        }
        public bool TimedOut
		{
			get { return m_timedOut; }
		}

        public string Sent
        {
            get { return m_commandSent; }
        }
		public string Received
		{
			get { return m_dataReceived; }
		}
		public string Error
		{
			get { return m_errorThatOccurred; }
		}
        public bool ClearConsole
        {
            get { return m_clearConsoleFirst; }
        }
	}
}
