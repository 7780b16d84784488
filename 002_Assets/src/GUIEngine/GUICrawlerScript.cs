/*
 * Scripted steps for a GUI crawler, where each step holds an action, a target name, an optional
 * wait and an executed flag. A repeat step owns child steps and hands them out one per NextStep
 * call, resetting its children after each pass until its repeat count is met. GUICrawlerScript
 * walks its own step list through Advance, adding frame time until the current step's wait has
 * passed, then marking it executed and moving on. With looping on, reaching the end resets every
 * step and starts over.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace GUIEngine
{
	internal class GUICrawlerScriptStep
	{
		public GUICrawler.Action Action;
		public string 			 TargetName;
		public float  			 WaitTime;
		public bool 			 DoWait;
		public bool				 Executed;

		public GUICrawlerScriptStep()
		{
			TargetName = String.Empty;
			Action     = GUICrawler.Action.NoAction;
			WaitTime   = 0.0f;
			DoWait     = false;
			Executed   = false;
		}

		public virtual void Reset()
		{
			Executed = false;
		}
		
		public override string ToString ()
		{
			return Action.ToString() + ":" + TargetName + ":" + WaitTime;
		}
		
	}

	internal class GUICrawlerScriptRepeat : GUICrawlerScriptStep
	{
		public List<GUICrawlerScriptStep> ChildSteps;
		public int RepeatTimes;
		public int CurrentStep;
		public int RepeatedCount;

		public GUICrawlerScriptRepeat()
		{
			ChildSteps = new List<GUICrawlerScriptStep>();
			RepeatTimes = 0;
			RepeatedCount = 0;
			CurrentStep = -1;
			Action = GUICrawler.Action.RepeatAction;
		}

		/// <summary>
		/// True once the last child has been handed out or the repeat count is met; with three
		/// children it turns true at CurrentStep 2.
		/// </summary>
		public bool HasCompleted()
		{
			if(HasFinished() || CurrentStep >= ChildSteps.Count - 1)
			{
				return true;
			}
			return false;
		}
		
		public bool HasFinished()
		{	
			if(RepeatTimes > 0 && RepeatedCount >= RepeatTimes)
			{
				return true;
			}
			return false;
		}

		public override void Reset()
		{
			// Reset order here appears to be important - repeated count needs to 
			// be retrieved in NextStep() prior to calling this.
			base.Reset ();
			CurrentStep = -1;
			RepeatedCount = 0;
			ResetChildren();
		}

		private void ResetChildren()
		{
			foreach(GUICrawlerScriptStep childStep in ChildSteps)
				childStep.Reset();
		}

		/// <summary>
		/// Example with RepeatTimes 2 and two children: calls return child 0, 1, then the count
		/// goes to 1 and returns 0, 1 again; the fifth call makes the count 2 and returns null.
		/// </summary>
		public GUICrawlerScriptStep NextStep()
		{
			UnityEngine.Debug.Log ("GUICrawlerScriptRepeat::NextStep");
			
			if(Executed) {
				UnityEngine.Debug.Log ("ScriptRepeat We're done here");
				return null;
			}
				
			UnityEngine.Debug.Log ("Crawler repeat - current step: " + CurrentStep + " repeated count: " + RepeatedCount + " repeat times: " + RepeatTimes);
			if(HasCompleted())
			{
				CurrentStep = -1;

				if(HasFinished() && RepeatTimes >= 0)
				{
					RepeatedCount = 0;
					return null;
				}
				else if (RepeatTimes >= 0) {
					RepeatedCount++;
					ResetChildren();
					if(RepeatedCount == RepeatTimes)
					{
						return null;
					}
				}
				else if(RepeatTimes < 0) {
					// A negative repeat count resets the count and children, so the children are
					// served endlessly.
					Reset();
				}
			}
			
			CurrentStep++;
			return ChildSteps[CurrentStep];
		}

		public override string ToString ()
		{
			if(CurrentStep <0) return "Repeat:Not yet running";
			
			
			if(!HasCompleted()) {
				return "Repeat:" + (RepeatedCount + 1) + "/" + RepeatTimes + "{" + CurrentStep + ":" + ChildSteps[CurrentStep].ToString() + "}";
			}
			else {
				return "ExhaustedRepeatStep";
			}
		}
		
	}

	// A named list of crawler steps, played in order by GUICrawler: a step waits its time, then is done.
	public class GUICrawlerScript
	{
		public string Name;
		internal List<GUICrawlerScriptStep> Steps = new List<GUICrawlerScriptStep>();
		int m_current;
		float m_waited;

		public GUICrawlerScript(string _name)
		{
			Name = _name;
		}

		/// <summary>
		/// With WaitTime 1.0 at 0.25 per frame, the step is done on the fourth call; a step with
		/// DoWait false is done on the call that reaches it.
		/// </summary>
		internal void Advance(float _frameTime, bool _loop)
		{
			if (m_current >= Steps.Count)
			{
				// Without looping, the script stays at its end and further calls change nothing.
				if (!_loop || Steps.Count == 0)
					return;
				m_current = 0;
				foreach (GUICrawlerScriptStep step in Steps)
					step.Reset();
			}
			GUICrawlerScriptStep current = Steps[m_current];
			m_waited += _frameTime;
			if (current.DoWait && m_waited < current.WaitTime)
				return;
			current.Executed = true;
			m_waited = 0.0f;
			m_current++;
		}
	}
}
