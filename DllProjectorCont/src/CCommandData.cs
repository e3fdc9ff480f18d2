/*
 * Holds one command or reply split into command, separator and parameter.
 */
using System.CodeDom;

namespace DllProjectorCont
{
	public class CCommandData
	{
		public CCommandData(string _Command,string _Separator,string _Parameter)
		{
			Command = _Command;
			Separator = _Separator;
			Parameter = _Parameter;		
		}

		public string Command;
		public string Separator;
		public string Parameter;
	}
}
