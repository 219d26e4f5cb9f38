using System;
using System.Collections.Generic;

namespace Black.Surface2DEngine.Common.Args
{
	/// <summary>
	/// Class used as a parameter for the event of the timer.
	/// </summary>
	public class TimerCallBackArgs : EventArgs
	{
		private bool m_bIsAfter;
		private bool m_bIsLoop;
		private bool m_bCancelLoop;
		private float m_fTimeReal;
		private float m_fTimeExpected;
		/// <summary>
		/// Shares the timer item's dictionary, not a copy, so changes are seen by the item.
		/// </summary>
		private Dictionary<string, object> m_oParams;

		/// <summary>
		/// Constructor by default.
		/// </summary>
		/// <param name="p_oItem">Element to control.</param>
		/// <param name="p_fRealTime">Real time spend to execute the loop.</param>
		/// <param name="p_bIsAfter">True for indicate the before is call.</param>
		public TimerCallBackArgs(TimerItem p_oItem, float p_fRealTime, bool p_bIsAfter)
		{
			m_bIsAfter = p_bIsAfter;
			m_bIsLoop = p_oItem.IsLoop;
			// Handlers set this to true to ask that the loop stop; it starts as false on each
			// call.
			m_bCancelLoop = false;
			m_fTimeReal = p_fRealTime;
			// Expected interval, from the item's Tick, to compare with TickReal.
			m_fTimeExpected = p_oItem.Tick;
			m_oParams = p_oItem.Params;
		}

		/// <summary>
		/// gets or sets a value which indicate if the program of the after was cancel?
		/// </summary>
		public bool CancelLoop
		{
			get { return m_bCancelLoop; }
			set { m_bCancelLoop = value; }
		}
		/// <summary>
		/// gets a value which indicate if the event we're call is the after?
		/// </summary>
		public bool IsAfter
		{
			get { return m_bIsAfter; }
		}
		/// <summary>
		/// gets a value which indicate if the chrono is a loop?
		/// </summary>
		public bool IsLoop
		{
			get { return m_bIsLoop; }
		}
		/// <summary>
		/// gets a value which contain parameters.
		/// </summary>
		public Dictionary<string, object> Params
		{
			get { return m_oParams; }
		}
		/// <summary>
		/// gets a value which indicate the expected delay.
		/// </summary>
		public float TickExpected
		{
			get { return m_fTimeExpected; }
		}
		/// <summary>
		/// gets  a value which indicate the real time spend to execute the loop.
		/// </summary>
		public float TickReal
		{
			get { return m_fTimeReal; }
		}
	}
}
