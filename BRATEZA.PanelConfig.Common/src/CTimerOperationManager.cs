/*
 * Looks up named CTimer objects in a list sorted by timer name and starts or stops them on
 * request, returning true only when a timer with that name is found and its own start or stop
 * returns true. Failures while starting or stopping by name are caught and shown through a
 * CDisplayMessages object, which is fetched from the environment on first need and then kept. The
 * restart-with-new-duration path has no such handler, so its exceptions reach the caller. Dispose
 * disposes every held timer before clearing and dropping the list.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace BRATEZA.PanelConfig.Common
{
	public class CTimerOperationManager
	{
		protected IEnvironment m_oEnv;
		/// <summary>
		/// Keyed by timer name with CTimer values; the capacity of 1 is only a starting size and
		/// grows as entries are added.
		/// </summary>
		protected SortedList m_oTimerObjects;
		protected CDisplayMessages m_oDisplayMessages = null;

		public CTimerOperationManager(IEnvironment Env)
		{
			m_oEnv = Env;
			m_oDisplayMessages = null;
			m_oTimerObjects = new SortedList(1);
		}

		public void Dispose()
		{
			m_oEnv = null;
			for(int iIndex = 0; iIndex < m_oTimerObjects.Count; iIndex++)
			{
				((CTimer)m_oTimerObjects.GetByIndex(iIndex)).DisposeTimer();
			}
			m_oTimerObjects.Clear();
			m_oTimerObjects = null;
		}

		public virtual bool StartTimer(string TimerName)
		{
			try
			{
				// A name that is not in the list makes the SortedList indexer return null, which
				// leads to false; a null name throws instead and ends up in the catch below.
				CTimer oTimer = (CTimer)m_oTimerObjects[TimerName];
				if(oTimer != null)
				{
					return oTimer.StartTimer();
				}
				return false;
			}
			catch(Exception oException)
			{
				if (null == m_oDisplayMessages)
				{
					m_oDisplayMessages = (CDisplayMessages)(m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject));
				}
				m_oDisplayMessages.DisplayExceptionMessage(oException);
				return false;
			}
		}

		public virtual bool StartTimer(string TimerName, double NewDuration)
		{
			CTimer oTimer = (CTimer)m_oTimerObjects[TimerName];
			if(oTimer != null)
			{
				return oTimer.StartTimer(NewDuration);
			}
			return false;
		}

		public virtual bool StopTimer(string TimerName)
		{
			try
			{
				CTimer oTimer = (CTimer)m_oTimerObjects[TimerName];
				if(oTimer != null)
				{
					return oTimer.StopTimer();
				}
				return false;
			}
			catch(Exception oException)
			{
				if (null == m_oDisplayMessages)
				{
					m_oDisplayMessages = (CDisplayMessages)(m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject));
				}
				m_oDisplayMessages.DisplayExceptionMessage(oException);
				return false;
			}
		}
	}
}
