// Test-only host: boots the game exactly as the player stand-in does (its own Program.Main, options and
// typed commands on standard input) and adds one command a test may type, "paid", which makes the next
// purchase of the payment SDK stand-in answer paid. The hook stays a test's own call: the player never
// has it.
using System;
using System.IO;
using UnityEngine;

public static class ScenarioHost
{
	public static int Main(string[] args)
	{
		Console.SetIn(new PaidCommand(Console.In));
		return Program.Main(args);
	}

	/// <summary>Standard input with every "paid" line answered here and kept from the player.</summary>
	sealed class PaidCommand : TextReader
	{
		readonly TextReader m_Input;

		public PaidCommand(TextReader input)
		{
			m_Input = input;
		}

		public override string ReadLine()
		{
			string line = m_Input.ReadLine();
			while (line != null && line.Trim() == "paid")
			{
				Console.WriteLine("> paid");
				AndroidJavaStandIn.AnswerNextPurchasePaid();
				line = m_Input.ReadLine();
			}
			return line;
		}
	}
}
