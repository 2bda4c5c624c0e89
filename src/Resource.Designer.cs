#pragma warning disable 1591

namespace TelmeZo {
	
	
	/// <summary>
	///  Helper class that wraps all resources
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		static Resource() {
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public partial class Attribute {
			
			static Attribute() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int Icon = 2130837504;
			
			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f07000d
			public const int btn1 = 2131034125;
			
			// aapt resource value: 0x7f07000e
			public const int btn2 = 2131034126;
			
			// aapt resource value: 0x7f07000f
			public const int btn3 = 2131034127;
			
			// aapt resource value: 0x7f070010
			public const int btn4 = 2131034128;
			
			// aapt resource value: 0x7f070002
			public const int btnGamepad = 2131034114;
			
			// aapt resource value: 0x7f07000a
			public const int butt1 = 2131034122;
			
			// aapt resource value: 0x7f07000b
			public const int butt2 = 2131034123;
			
			// aapt resource value: 0x7f070007
			public const int butt3 = 2131034119;
			
			// aapt resource value: 0x7f070008
			public const int butt4 = 2131034120;
			
			// aapt resource value: 0x7f070001
			public const int buttSteer = 2131034113;
			
			// aapt resource value: 0x7f070003
			public const int button1 = 2131034115;
			
			// aapt resource value: 0x7f07000c
			public const int button2 = 2131034124;
			
			// aapt resource value: 0x7f070005
			public const int button3 = 2131034117;
			
			// aapt resource value: 0x7f070000
			public const int editText1 = 2131034112;
			
			// aapt resource value: 0x7f070004
			public const int linearLayout1 = 2131034116;
			
			// aapt resource value: 0x7f070006
			public const int linearLayout2 = 2131034118;
			
			// aapt resource value: 0x7f070009
			public const int linearLayout3 = 2131034121;
			
			static Id() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int Main = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int Main2 = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int menu = 2130903042;
			
			static Layout() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f040001
			public const int ApplicationName = 2130968577;
			
			// aapt resource value: 0x7f040000
			public const int Hello = 2130968576;
			
			// aapt resource value: 0x7f040002
			public const int Title = 2130968578;
			
			static String() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
