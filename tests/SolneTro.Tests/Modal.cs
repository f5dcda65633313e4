using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SolneTro.Tests
{
	/// <summary>
	/// Runs code that opens modal dialogs and message boxes, as a person would answer them: each
	/// window on top is handed once to the handler (which may fill it in and press a button) and is
	/// closed when the handler leaves it open. Returns the message (or title) of every window shown.
	/// </summary>
	static class Modal
	{
		public static List<string> Run(Action action, Func<Form, bool> handler = null)
		{
			List<string> shown = new List<string>();
			HashSet<Form> handled = new HashSet<Form>();
			int waited = 0;
			Exception failure = null;
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.TopLevel);
				if (top == null)
					return;
				if (handled.Add(top))
				{
					waited = 0;
					shown.Add(Text(top));
					// Outside the tick, so that a window the handler opens gets ticks of its own.
					top.BeginInvoke((Action)(() =>
					{
						try
						{
							if (handler != null && handler(top))
								return;
						}
						catch (Exception e)
						{
							failure = failure ?? e;
						}
						top.Close();
					}));
					return;
				}
				else if (++waited < 30)
					return;
				top.Close();
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			if (failure != null)
				throw new InvalidOperationException("The window handler failed", failure);
			return shown;
		}

		/// <summary>A message box's text, else the window's title.</summary>
		public static string Text(Form form)
		{
			FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			return field != null ? (string)field.GetValue(form) : form.Text;
		}

		/// <summary>The dialog's control of that name (the designer's field name).</summary>
		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).First();
		}

		/// <summary>Calls one of the add-in's non-public methods.</summary>
		public static object Call(Type type, object target, string method, params object[] args)
		{
			return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
				.Invoke(target, args);
		}
	}
}
