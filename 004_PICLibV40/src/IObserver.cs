using System;

namespace PICLibV40 {
	/// <summary>
	/// 更新通知を受け取るインターフェースです。
	/// </summary>
	interface IObserver {
		void Notify();
	}
}
