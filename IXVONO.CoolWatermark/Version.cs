using System;
using System.Reflection;

namespace IXVONO.CoolWatermark
{
#region Version

/// <summary>
/// The class is used to notify the version information, it cannot be inherited
/// </summary>

internal sealed class Version
{
	/// <summary>
	/// Gets name the component
	/// </summary>
	public static string Name
	{
		// Full display name of the executing assembly, including version, culture and public key
		// token.
		get {return Assembly.GetExecutingAssembly().GetName().FullName;}
	}
    
	/// <summary>
	/// Gets version identifier of CoolWatermark
	/// </summary>
	public static int VersionId 
	{ 
            get
            {
                return -1;
            }
	}

	/// <summary>
	/// Gets description of the version identifier
	/// </summary>
	public static string VersionDescription
	{ 
		get
        {
			// Always -1 here, so the switch falls through to the trial description; cases 0 to 6
			// are reachable only if VersionId returns one of them.
			switch(VersionId)
			{
                case 0:   return "CoolWatermark Component Test License";
                case 1:   return "CoolWatermark Component 1 Developer License";
                case 2:   return "CoolWatermark Component 5 Developers License";
                case 3:   return "CoolWatermark Component 10 Developers License";
                case 4:   return "CoolWatermark Component Unlimited License";
                case 5:   return "CoolWatermark Component Bundle License";
                case 6:   return "CoolWatermark Component Bundle Unlimited License";
                default:  return "CoolWatermark Component Trial";
			}
        }			
	} 

    /// <summary>
    /// Gets the value of the version
    /// </summary>
    public static System.Version Value   
    {
        // Creates a throwaway instance because GetVersion is an instance method; the version comes
        // from the executing assembly's metadata.
        get {return new Version().GetVersion();}	
    }

    /// <summary>
    /// Gets version information
    /// </summary>
    public System.Version GetVersion()
    {
        return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
    }
}
#endregion

}
