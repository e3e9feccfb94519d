/*
 * Empty type whose MarshalByRefObject base makes remoting pass instances by reference across
 * application domains.
 */
using System;

namespace BrinoNix.Communication
{
	public class ManagerCommunication : MarshalByRefObject
	{
	}
}
