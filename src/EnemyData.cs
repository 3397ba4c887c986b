using System.Collections;


//---------------------------------------------------------------------------------------
public class EnemyData
{
  public string name;
  public float hpRate;
  public float power;
  /// <summary>
  /// CAUTION:	Must match it with the definition of array of "TARGET_ALLY_<***>" in Enemy.mm.
  /// </summary>
  public int allyType;
  public bool isFly;
  public bool isHoldingEnemy;
  public bool isNoMove;
  public bool isGuardian;
  // Display
  /// <summary>
  /// CAUTION:	Must match it with the definition of array of "IMAGE_SPRITE_*"
  /// </summary>
  public int sprite;
  public int sizeW;
  public int sizeH;
  public int hitRectX;
  public int hitRectY;
  public int hitRectW;
  public int hitRectH;
  // Move
  /// <summary>
  /// CAUTION: IMPORTANT ===================================================================================================================
  ///	  Must match it with the definition of following:
  ///	   - "enum MoveType" defined in HPLProject/Enemy/Enemy.h
  ///	   - The definition of array of "TYPE_MOVE_<***>"
  /// </summary>
  public int moveType;
  
	/// <summary>
	/// CAUTION:COMPONENT
	/// </summary>
  public ArrayList counterList;
	/// <summary>
	/// CAUTION:COMPONENT
	/// </summary>
  public ArrayList attackSpanList;
  
  public EnemyData ()
  {
    name = "";
    hpRate = 1.0f;
    power = 3.0f;
    // Must match the TARGET_ALLY entries described above; 3 is the ENEMY entry.
    allyType = 3; // ENEMY
    isFly = false;
    isHoldingEnemy = false;
    isNoMove = false;
    isGuardian = false;
    // Display
    sprite = 2; // ENEMY_VIEWER
    sizeW = 96;
    sizeH = 96;
    // The hit rectangle is given in the 96x96 display box: x 37 to 55 and y 34 to 92, so it stays
    // inside that box.
    hitRectX = 37;
    hitRectY = 34;
    hitRectW = 18;
    hitRectH = 58;
    // Move
    moveType = 0;
		// Both lists start empty, never null, so callers can add to them without a check.
		counterList = new ArrayList ();
		attackSpanList = new ArrayList ();
  }

}
