// Stand-in for the web screen runtime's core library (the host's Core namespace), which is not
// available here. It holds only the types and members that src/wcmntempassnmain.cs uses, written
// from how that file uses them.
using System;
using System.Xml;
using Ramco.VW.RT.Web.Controls;

namespace Ramco.VW.RT.Web.Core
{
	/// <summary>The screen members that the host calls on a screen's call-out class.</summary>
	public interface IILBO
	{
		IControl GetControl(string sControlID);
		string GetDataItem(string sLinkID, string sDataItemName, long nInstance);
		void SetDataItem(string sLinkID, string sDataItemName, long nInstance, string sValue);
		void UpdateScreenData(string sTabName, XmlNode nodeScreenInfo);
		IGlobalVariable GetVariable(string sVariable);
		bool PerformTask(string sControlID, string sEventName, string sEventDetails, out string sTargetURL);
		long GetDataItemInstances(string sLinkID, string sDataItemName);
		bool PreProcess1();
		bool PreProcess2();
		bool PreProcess3();
		void ResetControls();
		void GetScreenData(string sTabName, XmlNode nodeScreenInfo);
		void GetTaskData(string sTabName, string sTaskName, XmlNode nodeScreenInfo);
		string GetDisplayURL(string sTabName);
	}

	/// <summary>Named context values of a screen.</summary>
	public interface IContext
	{
		void SetContextValue(string sContextName, Object sContextValue);
		Object GetContextValue(string sContextName);
	}

	/// <summary>The session's manager, which hands out the session's message object.</summary>
	public interface ISessionManager
	{
		IMessage GetMessageObject();
	}

	/// <summary>The session's message list.</summary>
	public interface IMessage
	{
		void AddMessage(string sErrNumber, string sErrMessage, string sMethod, string sValue4, string sValue5);
	}

	public interface IGlobalVariable
	{
	}

	public interface IScreenObjectLauncher
	{
	}

	public interface IDataBroker
	{
	}
}
