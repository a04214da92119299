/*
 * Carries one value of type T as event data, fixed at construction.
 */
using System;
namespace SelsaRen.Clean.Classes
{
	public class ExtendedEventArgs<T>:EventArgs
	{
		private T m_arg;

		public ExtendedEventArgs(T arg)
		{
			m_arg = arg;
		}

		public T Argument
		{
			get { return m_arg; }
		}
	}
}
