/*
 * Runs a text-entry session for a caller that polls its state. Show builds a TextBox or a
 * PasswordBox on the grid's dispatcher, scales it to nothing, adds it to the grid and focuses it.
 * Each edit comes back through the wrapper's TextChanged event into a cached string that Text
 * returns. In a single-line box Enter marks the session done, and losing focus ends it, marking it
 * canceled unless it is already done. One lock guards the shared fields, and UI work is queued
 * with BeginInvoke, so state changes land after Show, Hide or the Text setter return.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows;
using BridgeInterface;

namespace WinRTBridge
{
	internal sealed class WP8Keyboard : IWP8Keyboard
	{
		/// <summary>
		/// Taken both by the queued UI-thread callbacks and by the polling properties, so reads see
		/// consistent values.
		/// </summary>
		private readonly object mutex = new object();
		private readonly DrawingSurfaceBackgroundGrid control;
		private InputBoxWrapper inputBox;
		private string text = string.Empty;
		private bool active = false;
		private bool done = false;
		private bool canceled = false;

		public string Text
		{
			get
			{
				string _text;
				lock(mutex)
				{
					_text = text;
				}
				return _text;
			}
		
			// With no input box the cache is cleared instead of set; otherwise the value goes to
			// the control on its dispatcher and reaches the cache later through TextChanged, so a
			// read right after setting may still return the old text.
			set
			{
				lock(mutex)
				{
					if (inputBox != null)
					{
						inputBox.Dispatcher.BeginInvoke(() =>
						{
							lock(mutex)
							{
								if (inputBox != null)
								{
									inputBox.Text = value;
								}
								else
								{
									text = string.Empty;
								}
							}
						});
					}
					else
					{
						text = string.Empty;
					}
				}
			}
		}

		public bool IsActive
		{
			get
			{
				bool _active;
				lock(mutex)
				{
					_active = active;
				}
				return _active;
			}
		}

		public bool IsDone
		{
			get
			{
				bool _done;
				lock(mutex)
				{
					_done = done;
				}
				return _done;
			}
		}

		public bool WasCanceled
		{
			get
			{
				bool _canceled;
				lock(mutex)
				{
					_canceled = canceled;
				}
				return _canceled;
			}
		}

		public WP8Keyboard(DrawingSurfaceBackgroundGrid control)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control", "UnityBridge.Control property is not initialized.");
			}
			this.control = control;
		}

		public void Show(string text, WP8KeyboardType type, bool autocorrection, bool multiline, bool secure)
		{
			lock (mutex)
			{
				// Secure input never keeps the initial text: Show("abc", ..., secure: true) leaves
				// Text as an empty string, and the PasswordBox starts empty.
				this.text = secure || text == null ? string.Empty : text;
			}
			// The flags are reset only when this queued work runs, so IsDone from an earlier
			// session can still read true just after Show returns.
			control.Dispatcher.BeginInvoke(() =>
			{
				lock (mutex)
				{
					active = true;
					done = false;
					canceled = false;
					if (secure)
					{
						inputBox = new PasswordBoxWrapper();
					}
					else
					{
						inputBox = new TextBoxWrapper(text ?? string.Empty, type, autocorrection, multiline);
					}
					inputBox.TextChanged += inputBox_TextChanged;
					inputBox.Control.LostFocus += Control_LostFocus;
					// A multiline box takes Return as a newline, so Enter cannot finish it; only
					// focus loss ends it, and that sets canceled.
					if (!multiline)
					{
						inputBox.Control.KeyUp += Control_KeyUp;
					}
					control.Children.Add(inputBox.Control);
					inputBox.Focus();
				}
			});
		}

		public void Hide()
		{
			lock (mutex)
			{
				if (inputBox != null)
				{
					inputBox.Dispatcher.BeginInvoke(() =>
					{
						lock (mutex)
						{
							// Checked again because focus loss or Enter may have removed the box
							// between queuing and running.
							if (inputBox != null)
							{
								control.Children.Remove(inputBox.Control);
								inputBox = null;
							}
						}
					});
				}
			}
		}

		private void inputBox_TextChanged(object sender, string e)
		{
			lock (mutex)
			{
				text = e;
			}
		}

		/// <summary>
		/// If Enter has already set done, this leaves canceled false; otherwise leaving the box
		/// counts as a cancel.
		/// </summary>
		private void Control_LostFocus(object sender, RoutedEventArgs e)
		{
			lock (mutex)
			{
				active = false;
				if (!done)
				{
					done = true;
					canceled = true;
				}
				control.Children.Remove((Control)sender);
				inputBox = null;
			}
		}
		
		private void Control_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Enter)
			{
				lock (mutex)
				{
					done = true;
					control.Children.Remove(inputBox.Control);
					inputBox = null;
				}
			}
		}

		private abstract class InputBoxWrapper
		{
			/// <summary>
			/// Zero scale keeps the control in the tree and able to take focus while drawing
			/// nothing.
			/// </summary>
			private static readonly Transform transform =
				new ScaleTransform { ScaleX = 0, ScaleY = 0 };
			
			public abstract Control Control { get; }
			
			public abstract string Text { get; set; }
			
			public event EventHandler<string> TextChanged;
			
			public abstract void Focus();
			
			public System.Windows.Threading.Dispatcher Dispatcher
			{
				get
				{
					return Control.Dispatcher;
				}
			}
			
			protected void Initialize()
			{
				this.Control.RenderTransform = InputBoxWrapper.transform;
			}
			
			protected void OnTextChanged(string text)
			{
				if (TextChanged != null)
				{
					TextChanged(this, text);
				}
			}
		}
		
		private sealed class TextBoxWrapper : InputBoxWrapper
		{
			private readonly TextBox control;
			
			public override Control Control
			{
				get
				{
					return control;
				}
			}
			
			public override string Text
			{
				get
				{
					return control.Text;
				}
				set
				{
					control.Text = value;
				}
			}
			
			public TextBoxWrapper(string text, WP8KeyboardType type, bool autocorrection, bool multiline)
			{
				control = new TextBox();
				Initialize();
				control.Text = text;
				control.AcceptsReturn = multiline;
				control.TextWrapping = multiline ? TextWrapping.Wrap : TextWrapping.NoWrap;
				InputScopeNameValue inputScopeNameValue;
				switch (type)
				{
					case WP8KeyboardType.NumbersAndPunctuation:
						inputScopeNameValue = InputScopeNameValue.Formula;
						break;
					case WP8KeyboardType.Url:
						inputScopeNameValue = InputScopeNameValue.Url;
						break;
					case WP8KeyboardType.NumberPad:
						inputScopeNameValue = InputScopeNameValue.Number;
						break;
					case WP8KeyboardType.PhonePad:
						inputScopeNameValue = InputScopeNameValue.TelephoneNumber;
						break;
					case WP8KeyboardType.NamePhonePad:
						inputScopeNameValue = InputScopeNameValue.NameOrPhoneNumber;
						break;
					case WP8KeyboardType.EmailAddress:
						inputScopeNameValue = InputScopeNameValue.EmailNameOrAddress;
						break;
					default:
						// Autocorrection matters only for the default keyboard type, choosing the
						// Text scope over Default.
						inputScopeNameValue = autocorrection ? InputScopeNameValue.Text : InputScopeNameValue.Default;
						break;
				}
				InputScope inputScope = new InputScope();
				inputScope.Names.Add(new InputScopeName { NameValue = inputScopeNameValue });
				control.InputScope = inputScope;
				control.TextChanged += control_TextChanged;
			}

			public override void Focus()
			{
				control.Focus();
				// Puts the caret after the existing text, for example at index 3 for "abc", with
				// nothing selected.
				control.Select(control.Text.Length, 0);
			}
			
			private void control_TextChanged(object sender, TextChangedEventArgs e)
			{
				OnTextChanged(control.Text);
			}
		}
		
		private sealed class PasswordBoxWrapper : InputBoxWrapper
		{
			private readonly PasswordBox control;
			
			public override Control Control
			{
				get
				{
					return control;
				}
			}
			
			public override string Text
			{
				get
				{
					return control.Password;
				}
				set
				{
					control.Password = value;
				}
			}
			
			public PasswordBoxWrapper()
			{
				control = new PasswordBox();
				Initialize();
				control.PasswordChanged += control_PasswordChanged;
			}

			public override void Focus()
			{
				control.Focus();
			}
			
			private void control_PasswordChanged(object sender, RoutedEventArgs e)
			{
				OnTextChanged(control.Password);
			}
		}
	}
}
