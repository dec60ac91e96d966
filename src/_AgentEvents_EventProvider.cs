namespace AgentObjects
{
	internal sealed partial class _AgentEvents_EventProvider
	{
		/// <summary>
		/// Dispose calls this to end every subscription still open and release the connection point,
		/// under the same lock as add and remove. Both fields are left null, so that a later add
		/// connects afresh. With nothing connected it does nothing.
		/// </summary>
		private void Cleanup()
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					return;
				}
				foreach (AgentObjects._AgentEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
				{
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
	}
}
