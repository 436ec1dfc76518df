/*
 * Unity component that logs a fixed greeting from static hi and a message at Start.
 */
using UnityEngine;

namespace Taldatra
{
	public class ZonkyQuackDittle : MonoBehaviour
	{
		public static void hi()		
		{
			print("Taldatra says hi");			
		}
		
		private void Start()
		{
			print("Zonked");
		}
		
		private void Update()
		{
		}
	}
}
