namespace Example
{
	/// <summary>
	/// Does the part of a caller's runtime: it creates the event provider that the ComEventInterface
	/// attribute of _AgentEvents_Event names, over a server object (here the stand-in in stubs/),
	/// attaches handlers, has the server raise events, and disposes the provider.
	/// </summary>
	internal static class Program
	{
		private static void Main()
		{
			Stubs.CharacterServer server = new Stubs.CharacterServer();
			System.Runtime.InteropServices.ComEventInterfaceAttribute attribute =
				(System.Runtime.InteropServices.ComEventInterfaceAttribute)System.Attribute.GetCustomAttribute(
				typeof(AgentObjects._AgentEvents_Event), typeof(System.Runtime.InteropServices.ComEventInterfaceAttribute
				));
			AgentObjects._AgentEvents_Event events = (AgentObjects._AgentEvents_Event)System.Activator.CreateInstance(
				attribute.EventProvider, server);
			AgentObjects._AgentEvents_ClickEventHandler click = (CharacterID, Button, Shift, x, y) =>
				System.Console.WriteLine("Click: {0} button {1} shift {2} at {3},{4}", CharacterID, Button, Shift
				, x, y);
			events.Click += click;
			events.Command += UserInput => System.Console.WriteLine("Command: {0}", UserInput);
			events.Hide += (CharacterID, Cause) => System.Console.WriteLine("Hide: {0} cause {1}", CharacterID
				, Cause);
			RaiseAll(server);
			System.Console.WriteLine("Click detached");
			events.Click -= click;
			RaiseAll(server);
			((System.IDisposable)events).Dispose();
		}
		private static void RaiseAll(Stubs.CharacterServer server)
		{
			server.Raise(sink => sink.Click("Pip", 1, 0, 120, 80));
			server.Raise(sink => sink.Command("Open"));
			server.Raise(sink => sink.Hide("Pip", 2));
		}
	}
}
