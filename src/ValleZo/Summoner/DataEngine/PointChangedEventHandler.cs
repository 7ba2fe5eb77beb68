/*
 * Callback that passes the sender and a list of int points.
 */
using System.Collections.Generic;

namespace ValleZo.Summoner.DataEngine
{
	public delegate void PointChangedEventHandler(object sender, List<int> points);

}
