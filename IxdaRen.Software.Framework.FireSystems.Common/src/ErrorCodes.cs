namespace IxdaRen.Software.Framework.FireSystems.Common
{
    /// <summary>
    /// Used for communicating adding/deleting/opening a zone/group (within an IFP2000 panel implementation)
    /// </summary>
    public class ErrorCodes
    {
         /// <summary>
         /// Failures are negative and success is zero, so any result below zero is an error.
         /// </summary>
         public static int ZONEGRP_ASSOCIATED = -1; /* Zone/Group already part of group/Zone */
         public static int ZONEGRP1_DELETED = -2;   /* Zone/Group already DELETED */
         public static int OBJECT_EXISTS = -3;      /* Zone/Group already exists in the panel */
         public static int MAXLIMIT_EXCEEDED = -4;  /* maximum limit reached: Zone or Group limits */
         public static int RET_SUCCESS = 0;
    }
}
