namespace CyneNor {
    /// <summary>
    /// _ISKCommunicationsEvents_EventProvider 클래스는 수신 연결점 인터페이스 'CyneNor._ISKCommunicationsEvents'에 대한 C# 이벤트 Caller 역할을 합니다.
    ///</summary>

	internal sealed partial class _ISKCommunicationsEvents_EventProvider : _ISKCommunicationsEvents_Event, System.IDisposable
	{
		// _ISKCommunicationsEvents 이벤트 지원을 위해 IConnectionPointContainer 인터페이스의 참조를 만듭니다.
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		// 이벤트 공급자에 대해 _ISKCommunicationsEvents 이벤트 원본의 처리기 목록을 만듭니다.
		private System.Collections.ArrayList m_aEventSinkHelpers;

		// 이벤트 원본에 대한 연결점을 만듭니다.
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		// 이벤트 원본에 연결
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
			// FindConnectionPoint looks the event source up by interface ID, so this value must
			// match the event interface the handlers implement. A failed lookup surfaces as an
			// exception rather than a null point.
			System.Guid tmpIID = new System.Guid( 0x7A2B041B, 0xD350, 0x4030, 0x94, 0xfc, 0x5d, 0x7e, 0xb2, 0xa5, 0xe1, 0xf4 );
			m_ConnectionPointContainer.FindConnectionPoint( ref tmpIID, out tmpConnectionPoint);
			m_ConnectionPoint = tmpConnectionPoint;
			// The handler list exists only after Init runs, because the constructor just stores
			// the container.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		// 이 클래스에 대한 이벤트를 만듭니다. 이벤트가 발생하면 발생할 Caller가 제공되어야 합니다.
		public _ISKCommunicationsEvents_EventProvider (System.Object RCWObj )
		{
			// 이벤트 원본에 대한 지원을 만듭니다.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) RCWObj;
		}

		public void Dispose()
		{
			Finalize();
			// Cleanup has already run through Finalize, so the collector is told not to run it a
			// second time.
			System.GC.SuppressFinalize( this );
		}

	}

}
