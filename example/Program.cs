using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

/// <summary>
/// Starts the garage scene, then presses each handler named on the command line, with its int
/// argument where it takes one, e.g. `ChangeTyresV1 1 OnBtnsMainV3 4 OnBtnApplyV3`. After each
/// step it prints the lines of the screen's state that the step changed.
/// </summary>
public static class Program {

	public static int Main (string[] args) {
		GarageScene scene = new GarageScene();
		Step(scene, "Start", scene.Start);
		for(int i = 0; i < args.Length; i++) {
			MethodInfo handler = typeof(InGarageWorks).GetMethod(args[i]);
			if(handler == null || handler.DeclaringType != typeof(InGarageWorks)) {
				Console.Error.WriteLine("InGarageWorks has no handler " + args[i]);
				return 2;
			}
			int[] arg = new int[handler.GetParameters().Length];
			if(arg.Length == 1 && (++i == args.Length || !int.TryParse(args[i], out arg[0]))) {
				Console.Error.WriteLine(handler.Name + " takes a number");
				return 2;
			}
			Step(scene, handler.Name + (arg.Length == 1 ? " " + arg[0] : ""), () => scene.Press(handler.Name, arg));
		}
		return 0;
	}

	/// Runs one step and prints what it changed. A throw is printed as the engine's console
	/// prints it, and the next step goes on.
	static void Step (GarageScene scene, string name, Action step) {
		Console.WriteLine(name);
		scene.audioSource.lastPlayed = null;
		List<string> before = scene.Describe();
		try {
			step();
		} catch(Exception e) {
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
			foreach(string frame in e.StackTrace.Split(Environment.NewLine).TakeWhile(f => !f.Contains(" System.Reflection."))) {
				Console.WriteLine(frame);
			}
		}
		foreach(string line in scene.Describe().Except(before)) {
			Console.WriteLine("  " + line);
		}
	}
}
