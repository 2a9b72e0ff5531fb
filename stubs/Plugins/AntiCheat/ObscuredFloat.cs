// Stand-in for the Anti-Cheat Toolkit plug-in's ObscuredFloat: a float that the real plug-in keeps
// encrypted in memory. Here it simply holds the float and converts to and from float implicitly.
namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredFloat
	{
		private readonly float value;

		private ObscuredFloat(float value)
		{
			this.value = value;
		}

		public static implicit operator ObscuredFloat(float value)
		{
			return new ObscuredFloat(value);
		}

		public static implicit operator float(ObscuredFloat value)
		{
			return value.value;
		}

		public override string ToString()
		{
			return value.ToString();
		}
	}
}
