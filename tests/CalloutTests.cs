/*
 * Drives a directly constructed wcmntempassnmain through its screen, context and hook interfaces
 * and through FillMessageObject, with xUnit. Most facts call one stage's hooks and screen members
 * in the host's order, sharing one context table and one exception. They then assert the fixed
 * results expected (true, null, "", 1) and that the ref arguments and the table come back as they
 * went in. The last two facts build requests with and without a session, set HttpContext.Current,
 * and check whether a message reaches the manager's message list.
 */
using System;
using System.Collections;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Xml;
using Plf.Ramco.WebCallout.Interface;
using Ramco.VW.RT.Web.Core;
using wcmntempassn_;
using Xunit;

// The message tests set HttpContext.Current, which is shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CalloutTests
{
	/// <summary>
	/// Created with new rather than by reflection, so this test project needs a compile-time
	/// reference to the call-out's assembly. xUnit builds a new test-class instance for each fact,
	/// so no fact sees another fact's call-out, table or exception.
	/// </summary>
	readonly wcmntempassnmain callout = new wcmntempassnmain();
	/// <summary>
	/// These properties give interface views of the one call-out object; no second instance is
	/// created.
	/// </summary>
	IILBO Ilbo => callout;
	IContext Context => callout;
	IIlboCallOut Hooks => callout;
	Hashtable items = new Hashtable { { "ILBOCode", "wcmntempassn" } };
	Exception error = new Exception("stage failed");

	/// <summary>
	/// Passes only while the table holds exactly one entry whose ILBOCode is unchanged, so a hook
	/// that adds, removes or changes an entry fails the fact.
	/// </summary>
	void AssertItemsUnchanged()
	{
		Assert.Single(items);
		Assert.Equal("wcmntempassn", items["ILBOCode"]);
	}

	/// <summary>
	/// Assert.Same below checks that no AddViewInfo hook swapped the by-ref context for another
	/// object, and the last assert checks that no error handler replaced the exception.
	/// </summary>
	[Fact]
	public void ConstructionHooksReturnTrueAndLeaveTheContextTable()
	{
		ISessionManager manager = new SessionManager();
		IContext context = Context;
		Assert.True(Hooks.Constructor_Start(ref items));
		Hooks.AddViewInfo_Start(ref items);
		Hooks.AddViewInfo_After_Context(ref items, ref manager, ref context);
		Hooks.AddViewInfo_End(ref items, ref manager, ref context);
		Assert.True(Hooks.Constructor_After_AddViewInfo(ref items));
		Hooks.InitializeControls_Start(ref items);
		Hooks.InitializeControls_End(ref items);
		Assert.True(Hooks.Constructor_After_InitializeControls(ref items));
		Assert.True(Hooks.Constructor_End(ref items));
		Hooks.InitializeControls_ErrHdlr(ref items, ref error);
		Hooks.AddViewInfo_ErrHdlr(ref items, ref manager, ref context, ref error);
		AssertItemsUnchanged();
		Assert.Same(callout, context);
		Assert.Equal("stage failed", error.Message);
	}

	/// <summary>
	/// These members return nothing, so only the table can be checked.
	/// </summary>
	[Fact]
	public void ResetChangesNothing()
	{
		Hooks.ResetControls_Start(ref items);
		Ilbo.ResetControls();
		Hooks.ResetControls_End(ref items);
		Hooks.ResetControls_ErrHdlr(ref items, ref error);
		AssertItemsUnchanged();
	}

	[Fact]
	public void PreProcessingReturnsTrue()
	{
		// && stops at the first false result, so the later calls in the chain are skipped and the
		// failure does not say which call returned false.
		Assert.True(Hooks.PreProcess1_Start(ref items) && Ilbo.PreProcess1() && Hooks.PreProcess1_End(ref items)
			&& Hooks.PreProcess1_ErrHdlr(ref items, ref error));
		Assert.True(Hooks.PreProcess2_Start(ref items) && Ilbo.PreProcess2() && Hooks.PreProcess2_After_ExecuteService(ref items)
			&& Hooks.PreProcess2_End(ref items) && Hooks.PreProcess2_ErrHdlr(ref items, ref error));
		Assert.True(Hooks.PreProcess3_Start(ref items) && Ilbo.PreProcess3() && Hooks.PreProcess3_After_ExecuteService(ref items)
			&& Hooks.PreProcess3_End(ref items) && Hooks.PreProcess3_ErrHdlr(ref items, ref error));
		AssertItemsUnchanged();
	}

	/// <summary>
	/// Besides the null results, checks that the ref control id and variable name come back
	/// unchanged.
	/// </summary>
	[Fact]
	public void ControlsAndVariablesAreNotOverridden()
	{
		string controlID = "btnSave", variable = "UserName";
		Assert.Null(Hooks.GetControl_Start(ref items, ref controlID));
		Assert.Null(Ilbo.GetControl(controlID));
		Assert.Null(Hooks.GetControl_End(ref items, ref controlID));
		Assert.Null(Hooks.GetControl_ErrHdlr(ref items, ref controlID, ref error));
		Assert.Null(Ilbo.GetVariable(variable));
		Assert.Null(Hooks.GetVariable(ref variable, ref items));
		Assert.Equal("btnSave", controlID);
		Assert.Equal("UserName", variable);
	}

	[Fact]
	public void DataItemsAreEmptyWithOneInstanceAndSettingLeavesTheArguments()
	{
		string linkID = "link1", dataItem = "amount", value = "42";
		// 3 rather than 1, so that the expected instance count of 1 cannot be satisfied by merely
		// echoing the argument, and so that a hook resetting the instance would be noticed.
		long instance = 3;
		Assert.Equal("", Hooks.GetDataItem_Start(ref linkID, ref dataItem, ref instance, ref items));
		Assert.Equal("", Ilbo.GetDataItem(linkID, dataItem, instance));
		Assert.Equal("", Hooks.GetDataItem_End(ref linkID, ref dataItem, ref instance, ref items));
		Assert.Equal("", Hooks.GetDataItem_ErrHdlr(ref linkID, ref dataItem, ref instance, ref items, ref error));
		Hooks.SetDataItem_Start(ref linkID, ref dataItem, ref instance, ref value, ref items);
		Ilbo.SetDataItem(linkID, dataItem, instance, value);
		Hooks.SetDataItem_End(ref linkID, ref dataItem, ref instance, ref value, ref items);
		Hooks.SetDataItem_ErrHdlr(ref linkID, ref dataItem, ref instance, ref value, ref items, ref error);
		// The arrays are compared element by element as objects, so the expected value must be the
		// long 3L; an int 3 would not equal the boxed long.
		Assert.Equal(new object[] { "link1", "amount", 3L, "42" }, new object[] { linkID, dataItem, instance, value });
		Assert.Equal(1, Hooks.GetDataItemInstances_Start(ref linkID, ref dataItem, ref items));
		Assert.Equal(1, Ilbo.GetDataItemInstances(linkID, dataItem));
		Assert.Equal(1, Hooks.GetDataItemInstances_End(ref linkID, ref dataItem, ref items));
		Assert.Equal(1, Hooks.GetDataItemInstances_ErrHdlr(ref linkID, ref dataItem, ref items, ref error));
		AssertItemsUnchanged();
	}

	[Fact]
	public void TaskAndServiceHooksReturnTrueWithAnEmptyTargetURL()
	{
		IContext context = Context;
		ISessionManager manager = new SessionManager();
		IMessage message = manager.GetMessageObject();
		IScreenObjectLauncher launcher = null;
		IDataBroker broker = null;
		bool serviceResult = true;
		string service = "svcSave";
		// Seven slots, one for each call with an out url, so every call's target URL is kept and
		// then checked to be "" and not null.
		var urls = new string[7];
		Assert.True(Hooks.PerformTask_Start("btnSave", "Click", "", out urls[0], ref items));
		Assert.True(Ilbo.PerformTask("btnSave", "Click", "", out urls[1]));
		Assert.True(Hooks.PerformTask_After_Context("btnSave", "Click", "", out urls[2], ref items, ref context, ref manager, ref message, ref launcher, ref broker));
		Assert.True(Hooks.PerformTask_Before_ExecuteService("btnSave", "Click", "", out urls[3], ref items, ref context, ref manager, ref message, ref launcher, ref broker));
		Assert.True(Hooks.ExecuteService_Start(ref service));
		Assert.True(Hooks.ExecuteService_End(ref service));
		Assert.True(Hooks.PerformTask_After_ExecuteService("btnSave", "Click", "", out urls[4], ref items, ref context, ref manager, ref message, ref launcher, ref broker, ref serviceResult));
		Assert.True(Hooks.PerformTask_End("btnSave", "Click", "", out urls[5], ref items, ref context, ref manager, ref message, ref launcher, ref broker, ref serviceResult));
		Assert.True(Hooks.ExecuteService_ErrHdlr(ref service, ref error));
		Assert.True(Hooks.PerformTask_ErrHdlr("btnSave", "Click", "", out urls[6], ref items, ref error));
		Assert.All(urls, url => Assert.Equal("", url));
		Assert.Equal("svcSave", service);
		Assert.True(serviceResult);
	}

	[Fact]
	public void ScreenAndTaskDataAreLeftUnchanged()
	{
		var document = new XmlDocument();
		document.LoadXml("<screen><tab name=\"main\"/></screen>");
		XmlNode node = document.DocumentElement;
		string tab = "main", task = "taskSave";
		Hooks.UpdateScreenData_Start(ref tab, ref node, ref items);
		Hooks.UpdateScreenData_Inside_SelectCase_TabName(ref tab, ref node, ref items);
		Ilbo.UpdateScreenData(tab, node);
		Hooks.UpdateScreenData_End(ref tab, ref node, ref items);
		Hooks.UpdateScreenData_ErrHdlr(ref tab, ref node, ref items, ref error);
		Hooks.GetScreenData_Start(ref tab, ref node, ref items);
		Ilbo.GetScreenData(tab, node);
		Hooks.GetScreenData_End(ref tab, ref node, ref items);
		Hooks.GetScreenData_ErrHdlr(ref tab, ref node, ref items, ref error);
		Hooks.GetTaskData_Start(ref tab, ref task, ref node);
		Ilbo.GetTaskData(tab, task, node);
		Hooks.GetTaskData_End(ref tab, ref task, ref node);
		Hooks.GetTaskData_ErrHdlr(ref tab, ref task, ref node, ref error);
		Assert.Equal("", Hooks.GetDisplayURL_Start(ref tab));
		Assert.Equal("", Ilbo.GetDisplayURL(tab));
		Assert.Equal("", Hooks.GetDisplayURL_End(ref tab));
		Assert.Equal("", Hooks.GetDisplayURL_ErrHdlr(ref tab, ref error));
		Assert.Equal("main", tab);
		Assert.Equal("taskSave", task);
		// Checks that the node reference itself is unchanged, not only its text.
		Assert.Same(document.DocumentElement, node);
		// The space before "/>" is how XmlDocument writes an empty element, not a change made by a
		// hook.
		Assert.Equal("<screen><tab name=\"main\" /></screen>", node.OuterXml);
		AssertItemsUnchanged();
	}

	[Fact]
	public void ContextValueIsTrueItsHooksNullAndSettingChangesNothing()
	{
		string name = "OUCode";
		object value = "2";
		Hooks.SetContextValue_Start(ref name, ref value, ref items);
		Context.SetContextValue(name, value);
		Hooks.SetContextValue_End(ref name, ref value, ref items);
		Hooks.SetContextValue_ErrHdlr(ref name, ref value, ref items, ref error);
		Assert.Equal("2", value);
		// Expects true whatever was set; Assert.Equal here compares two objects through Equals, so
		// the boxed true must match.
		Assert.Equal(true, Context.GetContextValue(name));
		Assert.Null(Hooks.GetContextValue_Start(ref name, ref items));
		Assert.Null(Hooks.GetContextValue_End(ref name, ref items));
		Assert.Null(Hooks.GetContextValue_ErrHdlr(ref name, ref items, ref error));
		Assert.Equal("OUCode", name);
		AssertItemsUnchanged();
	}

	/// <summary>
	/// Returns the new context and also makes it HttpContext.Current. Without a session, the
	/// context's Session stays null.
	/// </summary>
	static HttpContext NewRequest(bool withSession)
	{
		var context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
		if (withSession)
			SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("test",
				new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseUri,
				SessionStateMode.InProc, false));
		// The assignment expression yields the context, so setting Current and returning happen in
		// one step.
		return HttpContext.Current = context;
	}

	[Fact]
	public void FillMessageObjectAddsTheMessageToTheSessionManagersMessageObject()
	{
		var manager = new SessionManager();
		NewRequest(true).Session["SessionManager"] = manager;
		callout.FillMessageObject("wcmntempassnmain : PerformTask()", "ILBO0009", "stage failed");
		var message = Assert.Single(manager.Message.Messages);
		// The expected order shows how the call's arguments are mapped: error number, then text,
		// then method label, followed by "" and "5".
		Assert.Equal(new[] { "ILBO0009", "stage failed", "wcmntempassnmain : PerformTask()", "", "5" }, message);
	}

	[Fact]
	public void FillMessageObjectDropsTheMessageWithoutHttpContextSessionOrManager()
	{
		HttpContext.Current = null;
		callout.FillMessageObject("m", "ILBO0001", "no context");
		NewRequest(false);
		callout.FillMessageObject("m", "ILBO0001", "no session");
		var manager = new SessionManager();
		NewRequest(true).Session["Other"] = manager;
		callout.FillMessageObject("m", "ILBO0001", "no entry");
		NewRequest(true).Session["SessionManager"] = "not a session manager";
		callout.FillMessageObject("m", "ILBO0001", "wrong type");
		Assert.Empty(manager.Message.Messages);
		// Clears the request so that later facts do not see this one.
		HttpContext.Current = null;
	}
}
