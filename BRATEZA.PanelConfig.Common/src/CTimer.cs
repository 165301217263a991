using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	public class CTimer : System.Timers.Timer
	{
		public string m_sTimerName;
		protected bool m_bTimerRunning;
		protected IEnvironment m_oEnv;
		protected double m_dTimerDuration;

		/// <summary>
		/// Duration is in milliseconds and is kept so every start resets Interval to it.
		/// ExecuteOnceOnly true means Elapsed fires once per start.
		/// </summary>
		public CTimer(IEnvironment Env, string TimerName, double Duration, bool ExecuteOnceOnly)
		{
			m_sTimerName = TimerName;
			m_oEnv = Env;
			m_bTimerRunning = false;
			m_dTimerDuration = Duration;
			BeginInit();
			AutoReset = !ExecuteOnceOnly; //System.Timers.Timer.AutoReset - if AutoReset is
			//set to false, the Timer raises the Elapsed event only once, the first
			//time the Interval elapses.
			Interval = m_dTimerDuration;
			Elapsed += new System.Timers.ElapsedEventHandler(this.TimerEvent);
			// Created stopped; nothing fires until StartTimer.
			this.Enabled = false;
			EndInit();
		}

		public virtual bool StartTimer()
		{
			// Restarting a running timer stops it first, so the interval counts from this call.
			if(m_bTimerRunning)
			{
				StopTimer();
			}
			m_bTimerRunning = true;
			//Set the interval in case it has been modified
			Interval = m_dTimerDuration;
			if(AutoReset) //AutoReset = true means Elapsed event is raised every Interval
			{
				//The Enabled property is the same as calling the Start and Stop methods
				this.Enabled = true;
			}
			else
			{
				// Start and setting Enabled to true act the same; both branches just arm the
				// timer.
				Start();
			}
			return true;
		}

		public virtual bool StartTimer(double NewDuration)
		{
			m_dTimerDuration = NewDuration;
			return(StartTimer());
		}

		/// <summary>
		/// Safe to call when not running; it still clears the running flag and returns true.
		/// </summary>
		public virtual bool StopTimer()
		{
			if(m_bTimerRunning)
			{
				if(AutoReset) //AutoReset = true means Elapsed event is raised every Interval
				{
					this.Enabled = false;
				}
				else
				{
					Stop();
				}
			}
			m_bTimerRunning = false;
			return true;
		}

		/// <summary>
		/// Runs on a thread-pool thread, not the UI thread, since no SynchronizingObject is set.
		/// </summary>
		protected virtual void TimerEvent(object source, System.Timers.ElapsedEventArgs e)
		{
		}

		public void DisposeTimer()
		{
			Dispose( true );
		}
	}
}
