// Working stand-ins for the session manager and message object that the web screen runtime keeps in
// the ASP.NET session under "SessionManager". The example program and the tests put a SessionManager
// there and read the messages that were added to its message object.
using System.Collections.Generic;

namespace Ramco.VW.RT.Web.Core
{
	/// <summary>A session manager that hands out its one message object.</summary>
	public class SessionManager : ISessionManager
	{
		public readonly Message Message = new Message();

		public IMessage GetMessageObject()
		{
			return Message;
		}
	}

	/// <summary>A message object that keeps every added message, all five values, in the order added.</summary>
	public class Message : IMessage
	{
		public readonly List<string[]> Messages = new List<string[]>();

		public void AddMessage(string sErrNumber, string sErrMessage, string sMethod, string sValue4, string sValue5)
		{
			Messages.Add(new[] { sErrNumber, sErrMessage, sMethod, sValue4, sValue5 });
		}
	}
}
