using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts and ends with an empty scene, the store unpaid and the culture it found.
/// </summary>
public abstract class SceneTest : IDisposable
{
	/// <summary>
	/// The culture is captured at construction so Dispose can put it back after the test changes
	/// it.
	/// </summary>
	private readonly CultureInfo culture = CultureInfo.CurrentUICulture;

	protected SceneTest()
	{
		Host.Clear();
	}

	public void Dispose()
	{
		Host.Clear();
		hgutil.BillingManager.AnswerPaid = false;
		CultureInfo.CurrentUICulture = culture;
	}

	/// <summary>
	/// Private fields are included. A missing name returns null, so Set or Get then throws.
	/// </summary>
	private static FieldInfo Field(object target, string field)
	{
		return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
	}

	protected static void Set(object target, string field, object value)
	{
		Field(target, field).SetValue(target, value);
	}

	protected static object Get(object target, string field)
	{
		return Field(target, field).GetValue(target);
	}

	protected static void Frames(int count, float seconds = 0.1f)
	{
		for (int i = 0; i < count; i++)
			Host.Frame(seconds);
	}

	protected static string Log(Action action)
	{
		var log = new StringWriter();
		TextWriter output = Console.Out, error = Console.Error;
		// Output and error go into one writer, so a single string holds every message. The finally
		// block restores both streams even if the action throws.
		Console.SetOut(log);
		Console.SetError(log);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(output);
			Console.SetError(error);
		}
		return log.ToString();
	}
}
