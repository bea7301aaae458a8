using System;

namespace Model.Common
{
	/// <summary>
	/// Zdarzenie mówiące o rozpoczęciu operacji
	/// </summary>
	public class WaitingStartEventArgs : EventArgs
	{
		// Nagłówek okienka progressa
		public string Title;

		// Informacja, czy używać czasu do wyliczania 
		public bool UseTimeInfo;

		// Informacja, czy operacja może być anulowana
		public bool CanBeCanceled;

		// Obiekt domenowy przesyłany w celu uwierzytelnienia maszyny, z której wywoływane jest rozliczenie
		public AbstractDomainClass domainClass;
	}

	/// <summary>
	/// Zdarzenie mówiące o zakończeniu operacji
	/// </summary>
	public class WaitingStopEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Zdarzenie mówiące o postępie operacji
	/// </summary>
	public class WaitingChangedEventArgs : EventArgs
	{
		// Tekst wyświetlany na pasku postępu
		public string Title;
	}

	
	/// <summary>
	/// Zdarzenie mówiące o rozpoczęciu operacji sterowania paskiem postępu
	/// </summary>
	public class ProgressStartEventArgs : EventArgs
	{
		// Nagłówek okienka progressa
		public string Title;

		// Maksymalna wartość paska postępu dla operacji głównej
		public int MainProgressMaximum;

		// Informacja, czy używać dwóch pasków postępu
		public bool UseDoubleProgress;

		// Informacja, czy używać czasu do wyliczania 
		public bool UseTimeInfo;
		
		// Informacja, czy operacja może być anulowana
		public bool CanBeCanceled;

		// Obiekt domenowy przesyłany w celu uwierzytelnienia maszyny, z której wywoływane jest rozliczenie
		public AbstractDomainClass domainClass;
	}

	/// <summary>
	/// Zdarzenie mówiące o zakończeniu operacji sterowania paskiem postępu
	/// </summary>
	public class ProgressStopEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Zdarzenie mówiące o postępie operacji dla operacji głównej
	/// </summary>
	public class ProgressChangedEventArgs : EventArgs
	{
		// Aktualna wartość paska postępu dla operacji głównej
		public int MainProgressCurrent;

		// Tekst aktywności dla operacji głównej
		public string MainProgressActivity;

		// Maksymalna wartość paska postępu dla operacji głównej
		public int MainProgressMaximum;
	}


	/// <summary>
	/// Zdarzenie mówiące o rozpoczęciu operacji rozszerzonej
	/// </summary>
	public class SubProgressStartEventArgs : EventArgs
	{
		// Maksymalna wartość paska postępu
		public int SubProgressMaximum;
	}

	/// <summary>
	/// Zdarzenie mówiące o postępie operacji rozszerzonej
	/// </summary>
	public class SubProgressChangedEventArgs : EventArgs
	{
		// Aktualna wartość paska postępu
		public int SubProgressCurrent;

		// Tekst aktywności
		public string SubProgressActivity;
	}
}
