/*
 * Declares the handler signature that receives a MultimediaElapsedEventArgs with its sender.
 */
using System.Timers;

namespace System.Timers
{
	public delegate void MultimediaElapsedEventHandler(object sender, MultimediaElapsedEventArgs e);
}
