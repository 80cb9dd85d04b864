// Does the host's part for one request: a session that holds the session manager, then the screen's
// stages in order, calling the callout only as the host does, and printing one line a call.
using System;
using System.Collections;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Xml;
using Plf.Ramco.WebCallout.Interface;
using Ramco.VW.RT.Web.Core;

/// <summary>
/// Runs as a console program that creates the call-out by type name and calls each hook and screen
/// member in stage order, one printed line per call, so the output shows what every stage returns
/// or leaves behind.
/// </summary>
static class Program
{
	/// <summary>
	/// The ?? turns a null result into the text "null", and any other result is concatenated
	/// through its ToString; for example, Show("PreProcess1", true) prints "PreProcess1 -&gt;
	/// True".
	/// </summary>
	static void Show(string call, object result)
	{
		Console.WriteLine(call + " -> " + (result ?? "null"));
	}

	static void Main()
	{
		// Builds a bare request to localhost whose response goes to a StringWriter that is never
		// read, so that a session and HttpContext.Current can be set up.
		var context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
		// Attaches an in-process session with the id "example", a 20-minute timeout, the
		// new-session flag set, cookieless ids carried in the URI, and write access, so that
		// Session can store items.
		SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("example",
			new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseUri,
			SessionStateMode.InProc, false));
		// FillMessageObject runs near the end and finds the session through this static property,
		// so it must be set before that call.
		HttpContext.Current = context;
		var sessionManager = new SessionManager();
		// The tests expect the call-out to look for the manager under exactly this key, and to
		// drop the message when the manager is stored under any other key.
		context.Session["SessionManager"] = sessionManager;

		// Passing true makes Type.GetType throw if the assembly or type cannot be found, instead
		// of returning null. Activator then needs a public parameterless constructor.
		object callout = Activator.CreateInstance(Type.GetType("wcmntempassn_.wcmntempassnmain, wcmntempassn", true));
		// The same object is cast to three interfaces, and a cast throws InvalidCastException if
		// the class does not implement one of them.
		var ilbo = (IILBO)callout;
		var screenContext = (IContext)callout;
		var hooks = (IIlboCallOut)callout;
		var items = new Hashtable { { "ILBOCode", "wcmntempassn" } };
		// Ref arguments must have the exact parameter type, so the manager is held in an
		// ISessionManager variable rather than as SessionManager.
		ISessionManager manager = sessionManager;
		// This is the same Message object that the loop at the end reads.
		IMessage message = sessionManager.GetMessageObject();
		// The launcher and the broker stay null; only the PerformTask hooks take them.
		IScreenObjectLauncher launcher = null;
		IDataBroker broker = null;
		// This one exception object goes by ref to every ErrHdlr hook. Each stage calls its
		// ErrHdlr after its normal hooks, even though no stage has failed.
		Exception error = new Exception("stage failed");

		Console.WriteLine("screen construction");
		// Void hooks print "done" because they have no result; hooks that return a bool print True
		// or False.
		Show("Constructor_Start", hooks.Constructor_Start(ref items));
		hooks.AddViewInfo_Start(ref items);
		Show("AddViewInfo_Start", "done");
		hooks.AddViewInfo_After_Context(ref items, ref manager, ref screenContext);
		Show("AddViewInfo_After_Context", "done");
		hooks.AddViewInfo_End(ref items, ref manager, ref screenContext);
		Show("AddViewInfo_End", "done");
		Show("Constructor_After_AddViewInfo", hooks.Constructor_After_AddViewInfo(ref items));
		hooks.InitializeControls_Start(ref items);
		Show("InitializeControls_Start", "done");
		hooks.InitializeControls_End(ref items);
		Show("InitializeControls_End", "done");
		Show("Constructor_After_InitializeControls", hooks.Constructor_After_InitializeControls(ref items));
		Show("Constructor_End", hooks.Constructor_End(ref items));
		hooks.InitializeControls_ErrHdlr(ref items, ref error);
		Show("InitializeControls_ErrHdlr", "done");
		hooks.AddViewInfo_ErrHdlr(ref items, ref manager, ref screenContext, ref error);
		Show("AddViewInfo_ErrHdlr", "done");
		// Shows whether any hook changed the shared table; if it is untouched, this prints "1
		// (ILBOCode = wcmntempassn)".
		Show("context items", items.Count + " (ILBOCode = " + items["ILBOCode"] + ")");

		Console.WriteLine("reset");
		hooks.ResetControls_Start(ref items);
		Show("ResetControls_Start", "done");
		// The screen's own member runs between the Start and End hooks; the same pattern is
		// repeated for every stage below.
		ilbo.ResetControls();
		Show("ResetControls", "done");
		hooks.ResetControls_End(ref items);
		Show("ResetControls_End", "done");
		hooks.ResetControls_ErrHdlr(ref items, ref error);
		Show("ResetControls_ErrHdlr", "done");

		Console.WriteLine("pre-processing");
		// Each pre-process stage calls Start, the screen member, After_ExecuteService (stages 2
		// and 3 only), End, then ErrHdlr.
		Show("PreProcess1_Start", hooks.PreProcess1_Start(ref items));
		Show("PreProcess1", ilbo.PreProcess1());
		Show("PreProcess1_End", hooks.PreProcess1_End(ref items));
		Show("PreProcess1_ErrHdlr", hooks.PreProcess1_ErrHdlr(ref items, ref error));
		Show("PreProcess2_Start", hooks.PreProcess2_Start(ref items));
		Show("PreProcess2", ilbo.PreProcess2());
		Show("PreProcess2_After_ExecuteService", hooks.PreProcess2_After_ExecuteService(ref items));
		Show("PreProcess2_End", hooks.PreProcess2_End(ref items));
		Show("PreProcess2_ErrHdlr", hooks.PreProcess2_ErrHdlr(ref items, ref error));
		Show("PreProcess3_Start", hooks.PreProcess3_Start(ref items));
		Show("PreProcess3", ilbo.PreProcess3());
		Show("PreProcess3_After_ExecuteService", hooks.PreProcess3_After_ExecuteService(ref items));
		Show("PreProcess3_End", hooks.PreProcess3_End(ref items));
		Show("PreProcess3_ErrHdlr", hooks.PreProcess3_ErrHdlr(ref items, ref error));

		Console.WriteLine("controls and variables");
		// The id goes by ref, so a GetControl hook could change it, and the PerformTask calls
		// below would then use the changed value.
		string controlID = "btnSave";
		Show("GetControl_Start", hooks.GetControl_Start(ref items, ref controlID));
		Show("GetControl(btnSave)", ilbo.GetControl(controlID));
		Show("GetControl_End", hooks.GetControl_End(ref items, ref controlID));
		Show("GetControl_ErrHdlr", hooks.GetControl_ErrHdlr(ref items, ref controlID, ref error));
		string variable = "UserName";
		Show("GetVariable(UserName)", ilbo.GetVariable(variable));
		// Unlike the other stages, the GetVariable hook runs after the screen member, and it has
		// no Start or End pair.
		Show("GetVariable(ref UserName, ref items)", hooks.GetVariable(ref variable, ref items));

		Console.WriteLine("data items");
		string linkID = "link1", dataItem = "amount", value = "42";
		long instance = 1;
		// The quotes make an empty string visible in the output as "".
		Show("GetDataItem_Start", "\"" + hooks.GetDataItem_Start(ref linkID, ref dataItem, ref instance, ref items) + "\"");
		Show("GetDataItem(link1, amount, 1)", "\"" + ilbo.GetDataItem(linkID, dataItem, instance) + "\"");
		Show("GetDataItem_End", "\"" + hooks.GetDataItem_End(ref linkID, ref dataItem, ref instance, ref items) + "\"");
		Show("GetDataItem_ErrHdlr", "\"" + hooks.GetDataItem_ErrHdlr(ref linkID, ref dataItem, ref instance, ref items, ref error) + "\"");
		hooks.SetDataItem_Start(ref linkID, ref dataItem, ref instance, ref value, ref items);
		// Prints the four ref arguments after the hook to show whether it changed any of them; if
		// unchanged, this prints "link1, amount, 1, 42".
		Show("SetDataItem_Start", "done; " + string.Join(", ", linkID, dataItem, instance, value));
		ilbo.SetDataItem(linkID, dataItem, instance, value);
		Show("SetDataItem(link1, amount, 1, 42)", "done");
		hooks.SetDataItem_End(ref linkID, ref dataItem, ref instance, ref value, ref items);
		Show("SetDataItem_End", "done; " + string.Join(", ", linkID, dataItem, instance, value));
		hooks.SetDataItem_ErrHdlr(ref linkID, ref dataItem, ref instance, ref value, ref items, ref error);
		Show("SetDataItem_ErrHdlr", "done; " + string.Join(", ", linkID, dataItem, instance, value));
		Show("GetDataItemInstances_Start", hooks.GetDataItemInstances_Start(ref linkID, ref dataItem, ref items));
		Show("GetDataItemInstances(link1, amount)", ilbo.GetDataItemInstances(linkID, dataItem));
		Show("GetDataItemInstances_End", hooks.GetDataItemInstances_End(ref linkID, ref dataItem, ref items));
		Show("GetDataItemInstances_ErrHdlr", hooks.GetDataItemInstances_ErrHdlr(ref linkID, ref dataItem, ref items, ref error));

		Console.WriteLine("tasks");
		// url is an out argument, so every call assigns it. Within each Show expression the call
		// runs before the concatenation reads url, so the URL printed is the one that call
		// produced.
		string url, service = "svcSave";
		// This flag goes by ref to After_ExecuteService and End as the outcome of the service.
		bool serviceResult = true;
		Show("PerformTask_Start", hooks.PerformTask_Start(controlID, "Click", "", out url, ref items) + ", url \"" + url + "\"");
		Show("PerformTask(btnSave, Click)", ilbo.PerformTask(controlID, "Click", "", out url) + ", url \"" + url + "\"");
		Show("PerformTask_After_Context", hooks.PerformTask_After_Context(controlID, "Click", "", out url, ref items,
			ref screenContext, ref manager, ref message, ref launcher, ref broker) + ", url \"" + url + "\"");
		Show("PerformTask_Before_ExecuteService", hooks.PerformTask_Before_ExecuteService(controlID, "Click", "", out url, ref items,
			ref screenContext, ref manager, ref message, ref launcher, ref broker) + ", url \"" + url + "\"");
		// The ExecuteService hooks bracket the service between Before_ExecuteService and
		// After_ExecuteService.
		Show("ExecuteService_Start(svcSave)", hooks.ExecuteService_Start(ref service));
		Show("ExecuteService_End(svcSave)", hooks.ExecuteService_End(ref service));
		Show("PerformTask_After_ExecuteService", hooks.PerformTask_After_ExecuteService(controlID, "Click", "", out url, ref items,
			ref screenContext, ref manager, ref message, ref launcher, ref broker, ref serviceResult) + ", url \"" + url + "\"");
		Show("PerformTask_End", hooks.PerformTask_End(controlID, "Click", "", out url, ref items,
			ref screenContext, ref manager, ref message, ref launcher, ref broker, ref serviceResult) + ", url \"" + url + "\"");
		// The service and task error handlers run last, after the task has ended.
		Show("ExecuteService_ErrHdlr(svcSave)", hooks.ExecuteService_ErrHdlr(ref service, ref error));
		Show("PerformTask_ErrHdlr", hooks.PerformTask_ErrHdlr(controlID, "Click", "", out url, ref items, ref error) + ", url \"" + url + "\"");

		Console.WriteLine("screen and task data");
		var document = new XmlDocument();
		// XmlDocument writes empty elements with a space, so OuterXml prints <tab name="main" />
		// rather than the string loaded here.
		document.LoadXml("<screen><tab name=\"main\"/></screen>");
		// The root element goes by ref to the hooks, which could replace it. The prints read
		// node.OuterXml and so rely on node staying non-null.
		XmlNode node = document.DocumentElement;
		string tab = "main", task = "taskSave";
		hooks.UpdateScreenData_Start(ref tab, ref node, ref items);
		Show("UpdateScreenData_Start", "done; " + tab + ", " + node.OuterXml);
		hooks.UpdateScreenData_Inside_SelectCase_TabName(ref tab, ref node, ref items);
		Show("UpdateScreenData_Inside_SelectCase_TabName", "done; " + tab + ", " + node.OuterXml);
		ilbo.UpdateScreenData(tab, node);
		Show("UpdateScreenData(main, screen)", "done");
		hooks.UpdateScreenData_End(ref tab, ref node, ref items);
		Show("UpdateScreenData_End", "done; " + tab + ", " + node.OuterXml);
		hooks.UpdateScreenData_ErrHdlr(ref tab, ref node, ref items, ref error);
		Show("UpdateScreenData_ErrHdlr", "done; " + tab + ", " + node.OuterXml);
		hooks.GetScreenData_Start(ref tab, ref node, ref items);
		Show("GetScreenData_Start", "done; " + tab + ", " + node.OuterXml);
		ilbo.GetScreenData(tab, node);
		Show("GetScreenData(main, screen)", "done");
		hooks.GetScreenData_End(ref tab, ref node, ref items);
		Show("GetScreenData_End", "done; " + tab + ", " + node.OuterXml);
		hooks.GetScreenData_ErrHdlr(ref tab, ref node, ref items, ref error);
		Show("GetScreenData_ErrHdlr", "done; " + tab + ", " + node.OuterXml);
		// Unlike the other data hooks, the task-data hooks receive no context table.
		hooks.GetTaskData_Start(ref tab, ref task, ref node);
		Show("GetTaskData_Start", "done; " + tab + ", " + task + ", " + node.OuterXml);
		ilbo.GetTaskData(tab, task, node);
		Show("GetTaskData(main, taskSave, screen)", "done");
		hooks.GetTaskData_End(ref tab, ref task, ref node);
		Show("GetTaskData_End", "done; " + tab + ", " + task + ", " + node.OuterXml);
		hooks.GetTaskData_ErrHdlr(ref tab, ref task, ref node, ref error);
		Show("GetTaskData_ErrHdlr", "done; " + tab + ", " + task + ", " + node.OuterXml);
		Show("GetDisplayURL_Start", "\"" + hooks.GetDisplayURL_Start(ref tab) + "\"");
		Show("GetDisplayURL(main)", "\"" + ilbo.GetDisplayURL(tab) + "\"");
		Show("GetDisplayURL_End", "\"" + hooks.GetDisplayURL_End(ref tab) + "\"");
		Show("GetDisplayURL_ErrHdlr", "\"" + hooks.GetDisplayURL_ErrHdlr(ref tab, ref error) + "\"");

		Console.WriteLine("context values");
		string contextName = "OUCode";
		// Held as object because SetContextValue's hooks take the value by ref as Object.
		object contextValue = "2";
		hooks.SetContextValue_Start(ref contextName, ref contextValue, ref items);
		Show("SetContextValue_Start", "done; " + contextName + " = " + contextValue);
		screenContext.SetContextValue(contextName, contextValue);
		Show("SetContextValue(OUCode, 2)", "done");
		hooks.SetContextValue_End(ref contextName, ref contextValue, ref items);
		Show("SetContextValue_End", "done; " + contextName + " = " + contextValue);
		hooks.SetContextValue_ErrHdlr(ref contextName, ref contextValue, ref items, ref error);
		Show("SetContextValue_ErrHdlr", "done; " + contextName + " = " + contextValue);
		Show("GetContextValue_Start", hooks.GetContextValue_Start(ref contextName, ref items));
		// The tests expect true here rather than the "2" that was set.
		Show("GetContextValue(OUCode)", screenContext.GetContextValue(contextName));
		Show("GetContextValue_End", hooks.GetContextValue_End(ref contextName, ref items));
		Show("GetContextValue_ErrHdlr", hooks.GetContextValue_ErrHdlr(ref contextName, ref items, ref error));

		Console.WriteLine("error messages");
		// FillMessageObject is on none of the three interfaces, so it is found by name among the
		// public methods and invoked through reflection. The arguments are the method label, the
		// error number and the message text, in that order.
		callout.GetType().GetMethod("FillMessageObject").Invoke(callout,
			new object[] { "wcmntempassnmain : PerformTask()", "ILBO0009", "stage failed" });
		Show("FillMessageObject(PerformTask, ILBO0009, stage failed)", "done");
		// Each entry holds the five AddMessage values; for this call the tests expect "ILBO0009 |
		// stage failed | wcmntempassnmain : PerformTask() |  | 5".
		foreach (string[] entry in sessionManager.Message.Messages)
			Console.WriteLine("message: " + string.Join(" | ", entry));
	}
}
