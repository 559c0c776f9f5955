/*
 * Holds an effect style and a distance, and the distance is 5 when only a style is given.
 */
namespace IXVONO.CoolWatermark
{
	/// <summary>
	/// Summary description for Effect.
	/// </summary>
	public struct Effect
	{
		#region declare variable

		private int _distance;
		private EffectStyle _effectstyle;

		#endregion

		#region declare property

		public int Distance
		{ 
			get {return _distance;}
			set {_distance=value;}
		}
		
		public EffectStyle EffectStyle
		{ 
			get {return _effectstyle;}
			set {_effectstyle=value;}
		}

		#endregion

		#region declare method

		/// <summary>
		/// Chains to the two-argument constructor with distance 5, while a default Effect has
		/// distance 0.
		/// </summary>
		public Effect(EffectStyle effect):this(effect,5)
		{}

		public Effect(EffectStyle effect,int distance)
		{
			_effectstyle=effect;
			_distance=distance;
		}
		#endregion
	}
}
