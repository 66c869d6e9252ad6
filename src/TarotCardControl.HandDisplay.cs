/*
 * Rebuilds both players' tarot hands on screen from the integer arrays p1tc and p2tc, each holding
 * four card codes where -1 marks an empty slot. The RPC first destroys every card object shown by
 * an earlier call. Then, slot by slot, it maps each code through an if/else chain to a prefab
 * name, loads that prefab with Resources.Load and instantiates it at the slot's fixed position
 * with the shared rotation q. Each slot's GameObject field briefly holds the loaded prefab and is
 * then overwritten by the spawned instance, so the next call destroys the scene object rather than
 * the asset. After both hands are drawn it broadcasts turn_change_with_trumpcard, so the turn
 * change always follows the redraw.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class TarotCardControl : Photon.MonoBehaviour {

	/// <summary>
	/// The PunRPC attribute lets Photon invoke this method by name through photonView.RPC. Each
	/// client that receives the call runs it against its own copies of p1tc, p2tc and the card
	/// fields, so those arrays must already agree across clients for every player to see the same
	/// hands.
	/// </summary>
	[PunRPC]
	public void display_tarotcard()
	{
    // DestroyImmediate removes an object at once rather than at the end of the frame, so no old
    // card coexists with the new instances created below. These checks use Unity's overloaded
    // equality, which also treats an already destroyed object as null, so a field left destroyed
    // by an earlier empty slot is skipped here.
    if (dtc != null)
    {
      // dtc is cleared together with the hand fields, but nothing later in this method assigns it
      // again, so it stays destroyed until other code sets it.
      DestroyImmediate(dtc);
    }

    // The four player-one fields are cleared in slot order; each holds the instance spawned for
    // that slot by the previous call, or a destroyed or null reference if that slot was empty
    // then.
    if (p1tc1 != null)
    {
      DestroyImmediate(p1tc1);
    }

    if (p1tc2 != null)
    {
      DestroyImmediate(p1tc2);
    }

    // Clearing all nine fields before spawning anything means the order of the cleanup steps among
    // themselves does not matter.
    if (p1tc3 != null)
    {
      DestroyImmediate(p1tc3);
    }

    if (p1tc4 != null)
    {
      DestroyImmediate(p1tc4);
    }

    // Player two's four fields are cleared the same way as player one's, using the same
    // null-or-destroyed test.
    if (p2tc1 != null)
    {
      DestroyImmediate(p2tc1);
    }

    if (p2tc2 != null)
    {
      DestroyImmediate(p2tc2);
    }

    if (p2tc3 != null)
    {
      DestroyImmediate(p2tc3);
    }

    // This is the last cleanup step; after it every card field is either null or refers to a
    // destroyed object, which is the starting state the slot blocks below rely on.
    if (p2tc4 != null)
    {
      DestroyImmediate(p2tc4);
    }

    // Slot 0 of player one's array drives field p1tc1 and position p1tc1posi; index i always feeds
    // field number i+1 and position number i+1. A code of -1 skips the whole block, leaving the
    // field destroyed so it tests as null next time. For example, p1tc = {SWORD, -1, CUP, -1}
    // spawns Sword at p1tc1posi and Cup at p1tc3posi and shows nothing in slots 2 and 4.
    if (p1tc[0] != -1)
    {
      // The chain compares the code with each card constant in turn and stops at the first match,
      // so the constants need distinct values. The same chain appears in all eight slot blocks, so
      // a new card type must be added to every one of them to show in every slot.
      if (p1tc[0] == SALARY)
      {
        // Resources.Load looks the name up under a Resources folder and returns the prefab asset
        // itself, or null when no asset has that name; the asset sits in p1tc1 only until the
        // Instantiate call below replaces it.
        p1tc1 = (GameObject)Resources.Load("Salary");
      }
      else if (p1tc[0] == EXCHANGE)
      {
        p1tc1 = (GameObject)Resources.Load("Exchange");
      }
      else if (p1tc[0] == SWAPHAND)
      {
        p1tc1 = (GameObject)Resources.Load("Swaphand");
      }
      else if (p1tc[0] == SEVEN)
      {
        p1tc1 = (GameObject)Resources.Load("Seven");
      }
      else if (p1tc[0] == IMPORT)
      {
        p1tc1 = (GameObject)Resources.Load("Import");
      }
      else if (p1tc[0] == REALIZATION)
      {
        p1tc1 = (GameObject)Resources.Load("Realization");
      }
      else if (p1tc[0] == RENEWAL)
      {
        p1tc1 = (GameObject)Resources.Load("Renewal");
      }
      else if (p1tc[0] == REUSE)
      {
        p1tc1 = (GameObject)Resources.Load("Reuse");
      }
      else if (p1tc[0] == SWORD)
      {
        p1tc1 = (GameObject)Resources.Load("Sword");
      }
      else if (p1tc[0] == CUP)
      {
        p1tc1 = (GameObject)Resources.Load("Cup");
      }
      else if (p1tc[0] == COIN)
      {
        p1tc1 = (GameObject)Resources.Load("Coin");
      }
      else if (p1tc[0] == WAND)
      {
        p1tc1 = (GameObject)Resources.Load("Wand");
      }
      else if (p1tc[0] == OVERSUPPLY)
      {
        p1tc1 = (GameObject)Resources.Load("Oversupply");
      }
      else if (p1tc[0] == SELECTION)
      {
        p1tc1 = (GameObject)Resources.Load("Selection");
      }
      else if (p1tc[0] == DEDICATION)
      {
        p1tc1 = (GameObject)Resources.Load("Dedication");
      }
      else if (p1tc[0] == RETURN1)
      {
        p1tc1 = (GameObject)Resources.Load("Return");
      }
      else if (p1tc[0] == RETENTION)
      {
        p1tc1 = (GameObject)Resources.Load("Retention");
      }
      else if (p1tc[0] == ADVANCE)
      {
        p1tc1 = (GameObject)Resources.Load("Advance");
      }
      else if (p1tc[0] == SALE)
      {
        p1tc1 = (GameObject)Resources.Load("Sale");
      }
      else if (p1tc[0] == SURGE)
      {
        p1tc1 = (GameObject)Resources.Load("Surge");
      }
      else if (p1tc[0] == SUSPENSION)
      {
        p1tc1 = (GameObject)Resources.Load("Suspension");
      }
      else if (p1tc[0] == BAN)
      {
        p1tc1 = (GameObject)Resources.Load("Ban");
      }
      else if (p1tc[0] == BALANCE)
      {
        p1tc1 = (GameObject)Resources.Load("Balance");
      }
      else if (p1tc[0] == MERCY)
      {
        p1tc1 = (GameObject)Resources.Load("Mercy");
      }
      else if (p1tc[0] == CALM)
      {
        p1tc1 = (GameObject)Resources.Load("Calm");
      }
      else if (p1tc[0] == PLUNDER)
      {
        p1tc1 = (GameObject)Resources.Load("Plunder");
      }
      else if (p1tc[0] == DOUBLE)
      {
        p1tc1 = (GameObject)Resources.Load("Double");
      }
      else if (p1tc[0] == SEIZURE)
      {
        p1tc1 = (GameObject)Resources.Load("Seizure");
      }
      else if (p1tc[0] == HARVEST)
      {
        // HARVEST is the last code checked; a code that is not -1 and matches none of the
        // constants takes no branch, so no prefab is loaded into p1tc1 before Instantiate runs.
        p1tc1 = (GameObject)Resources.Load("Harvest");
      }
      // Instantiate clones the prefab at p1tc1posi with rotation q, and the cast narrows the
      // returned Object to GameObject. Storing the clone back in p1tc1 is what lets the next call
      // find and destroy this card. Instantiate throws if the load above returned null.
      p1tc1 = (GameObject)Instantiate(p1tc1, p1tc1posi, q);
    }



    // Slot 1 of player one uses the same mapping, feeding p1tc2 at p1tc2posi; -1 again leaves the
    // slot empty.
    if (p1tc[1] != -1)
    {
      // The branches are in the same order as slot 0's, so a given code shows the same prefab
      // wherever it sits in the hand.
      if (p1tc[1] == SALARY)
      {
        p1tc2 = (GameObject)Resources.Load("Salary");
      }
      else if (p1tc[1] == EXCHANGE)
      {
        p1tc2 = (GameObject)Resources.Load("Exchange");
      }
      else if (p1tc[1] == SWAPHAND)
      {
        p1tc2 = (GameObject)Resources.Load("Swaphand");
      }
      else if (p1tc[1] == SEVEN)
      {
        p1tc2 = (GameObject)Resources.Load("Seven");
      }
      else if (p1tc[1] == IMPORT)
      {
        p1tc2 = (GameObject)Resources.Load("Import");
      }
      else if (p1tc[1] == REALIZATION)
      {
        p1tc2 = (GameObject)Resources.Load("Realization");
      }
      else if (p1tc[1] == RENEWAL)
      {
        p1tc2 = (GameObject)Resources.Load("Renewal");
      }
      else if (p1tc[1] == REUSE)
      {
        p1tc2 = (GameObject)Resources.Load("Reuse");
      }
      else if (p1tc[1] == SWORD)
      {
        p1tc2 = (GameObject)Resources.Load("Sword");
      }
      else if (p1tc[1] == CUP)
      {
        p1tc2 = (GameObject)Resources.Load("Cup");
      }
      else if (p1tc[1] == COIN)
      {
        p1tc2 = (GameObject)Resources.Load("Coin");
      }
      else if (p1tc[1] == WAND)
      {
        p1tc2 = (GameObject)Resources.Load("Wand");
      }
      else if (p1tc[1] == OVERSUPPLY)
      {
        p1tc2 = (GameObject)Resources.Load("Oversupply");
      }
      else if (p1tc[1] == SELECTION)
      {
        p1tc2 = (GameObject)Resources.Load("Selection");
      }
      else if (p1tc[1] == DEDICATION)
      {
        p1tc2 = (GameObject)Resources.Load("Dedication");
      }
      else if (p1tc[1] == RETURN1)
      {
        p1tc2 = (GameObject)Resources.Load("Return");
      }
      else if (p1tc[1] == RETENTION)
      {
        p1tc2 = (GameObject)Resources.Load("Retention");
      }
      else if (p1tc[1] == ADVANCE)
      {
        p1tc2 = (GameObject)Resources.Load("Advance");
      }
      else if (p1tc[1] == SALE)
      {
        p1tc2 = (GameObject)Resources.Load("Sale");
      }
      else if (p1tc[1] == SURGE)
      {
        p1tc2 = (GameObject)Resources.Load("Surge");
      }
      else if (p1tc[1] == SUSPENSION)
      {
        p1tc2 = (GameObject)Resources.Load("Suspension");
      }
      else if (p1tc[1] == BAN)
      {
        p1tc2 = (GameObject)Resources.Load("Ban");
      }
      else if (p1tc[1] == BALANCE)
      {
        p1tc2 = (GameObject)Resources.Load("Balance");
      }
      else if (p1tc[1] == MERCY)
      {
        p1tc2 = (GameObject)Resources.Load("Mercy");
      }
      else if (p1tc[1] == CALM)
      {
        p1tc2 = (GameObject)Resources.Load("Calm");
      }
      else if (p1tc[1] == PLUNDER)
      {
        p1tc2 = (GameObject)Resources.Load("Plunder");
      }
      else if (p1tc[1] == DOUBLE)
      {
        p1tc2 = (GameObject)Resources.Load("Double");
      }
      else if (p1tc[1] == SEIZURE)
      {
        p1tc2 = (GameObject)Resources.Load("Seizure");
      }
      else if (p1tc[1] == HARVEST)
      {
        p1tc2 = (GameObject)Resources.Load("Harvest");
      }
      // The clone replaces the prefab reference in p1tc2. All eight slots share rotation q, so
      // cards differ on screen only by position and prefab.
      p1tc2 = (GameObject)Instantiate(p1tc2, p1tc2posi, q);
    }



    // Slot 2 of player one feeds p1tc3 at p1tc3posi. Slots are handled independently, so an empty
    // earlier slot does not shift later cards; cards are never packed toward slot 0.
    if (p1tc[2] != -1)
    {
      if (p1tc[2] == SALARY)
      {
        p1tc3 = (GameObject)Resources.Load("Salary");
      }
      else if (p1tc[2] == EXCHANGE)
      {
        p1tc3 = (GameObject)Resources.Load("Exchange");
      }
      else if (p1tc[2] == SWAPHAND)
      {
        p1tc3 = (GameObject)Resources.Load("Swaphand");
      }
      else if (p1tc[2] == SEVEN)
      {
        p1tc3 = (GameObject)Resources.Load("Seven");
      }
      else if (p1tc[2] == IMPORT)
      {
        p1tc3 = (GameObject)Resources.Load("Import");
      }
      else if (p1tc[2] == REALIZATION)
      {
        p1tc3 = (GameObject)Resources.Load("Realization");
      }
      else if (p1tc[2] == RENEWAL)
      {
        p1tc3 = (GameObject)Resources.Load("Renewal");
      }
      else if (p1tc[2] == REUSE)
      {
        p1tc3 = (GameObject)Resources.Load("Reuse");
      }
      else if (p1tc[2] == SWORD)
      {
        p1tc3 = (GameObject)Resources.Load("Sword");
      }
      else if (p1tc[2] == CUP)
      {
        p1tc3 = (GameObject)Resources.Load("Cup");
      }
      else if (p1tc[2] == COIN)
      {
        p1tc3 = (GameObject)Resources.Load("Coin");
      }
      else if (p1tc[2] == WAND)
      {
        p1tc3 = (GameObject)Resources.Load("Wand");
      }
      else if (p1tc[2] == OVERSUPPLY)
      {
        p1tc3 = (GameObject)Resources.Load("Oversupply");
      }
      else if (p1tc[2] == SELECTION)
      {
        p1tc3 = (GameObject)Resources.Load("Selection");
      }
      else if (p1tc[2] == DEDICATION)
      {
        p1tc3 = (GameObject)Resources.Load("Dedication");
      }
      else if (p1tc[2] == RETURN1)
      {
        p1tc3 = (GameObject)Resources.Load("Return");
      }
      else if (p1tc[2] == RETENTION)
      {
        p1tc3 = (GameObject)Resources.Load("Retention");
      }
      else if (p1tc[2] == ADVANCE)
      {
        p1tc3 = (GameObject)Resources.Load("Advance");
      }
      else if (p1tc[2] == SALE)
      {
        p1tc3 = (GameObject)Resources.Load("Sale");
      }
      else if (p1tc[2] == SURGE)
      {
        p1tc3 = (GameObject)Resources.Load("Surge");
      }
      else if (p1tc[2] == SUSPENSION)
      {
        p1tc3 = (GameObject)Resources.Load("Suspension");
      }
      else if (p1tc[2] == BAN)
      {
        p1tc3 = (GameObject)Resources.Load("Ban");
      }
      else if (p1tc[2] == BALANCE)
      {
        p1tc3 = (GameObject)Resources.Load("Balance");
      }
      else if (p1tc[2] == MERCY)
      {
        p1tc3 = (GameObject)Resources.Load("Mercy");
      }
      else if (p1tc[2] == CALM)
      {
        p1tc3 = (GameObject)Resources.Load("Calm");
      }
      else if (p1tc[2] == PLUNDER)
      {
        p1tc3 = (GameObject)Resources.Load("Plunder");
      }
      else if (p1tc[2] == DOUBLE)
      {
        p1tc3 = (GameObject)Resources.Load("Double");
      }
      else if (p1tc[2] == SEIZURE)
      {
        p1tc3 = (GameObject)Resources.Load("Seizure");
      }
      else if (p1tc[2] == HARVEST)
      {
        p1tc3 = (GameObject)Resources.Load("Harvest");
      }
      // p1tc3 now holds the spawned clone rather than the asset, ready to be destroyed by the next
      // redraw.
      p1tc3 = (GameObject)Instantiate(p1tc3, p1tc3posi, q);
    }



    // Slot 3 is player one's last slot and feeds p1tc4 at p1tc4posi; the array is read only at
    // indices 0 to 3, so it needs at least four entries.
    if (p1tc[3] != -1)
    {
      if (p1tc[3] == SALARY)
      {
        p1tc4 = (GameObject)Resources.Load("Salary");
      }
      else if (p1tc[3] == EXCHANGE)
      {
        p1tc4 = (GameObject)Resources.Load("Exchange");
      }
      else if (p1tc[3] == SWAPHAND)
      {
        p1tc4 = (GameObject)Resources.Load("Swaphand");
      }
      else if (p1tc[3] == SEVEN)
      {
        p1tc4 = (GameObject)Resources.Load("Seven");
      }
      else if (p1tc[3] == IMPORT)
      {
        p1tc4 = (GameObject)Resources.Load("Import");
      }
      else if (p1tc[3] == REALIZATION)
      {
        p1tc4 = (GameObject)Resources.Load("Realization");
      }
      else if (p1tc[3] == RENEWAL)
      {
        p1tc4 = (GameObject)Resources.Load("Renewal");
      }
      else if (p1tc[3] == REUSE)
      {
        p1tc4 = (GameObject)Resources.Load("Reuse");
      }
      else if (p1tc[3] == SWORD)
      {
        p1tc4 = (GameObject)Resources.Load("Sword");
      }
      else if (p1tc[3] == CUP)
      {
        p1tc4 = (GameObject)Resources.Load("Cup");
      }
      else if (p1tc[3] == COIN)
      {
        p1tc4 = (GameObject)Resources.Load("Coin");
      }
      else if (p1tc[3] == WAND)
      {
        p1tc4 = (GameObject)Resources.Load("Wand");
      }
      else if (p1tc[3] == OVERSUPPLY)
      {
        p1tc4 = (GameObject)Resources.Load("Oversupply");
      }
      else if (p1tc[3] == SELECTION)
      {
        p1tc4 = (GameObject)Resources.Load("Selection");
      }
      else if (p1tc[3] == DEDICATION)
      {
        p1tc4 = (GameObject)Resources.Load("Dedication");
      }
      else if (p1tc[3] == RETURN1)
      {
        p1tc4 = (GameObject)Resources.Load("Return");
      }
      else if (p1tc[3] == RETENTION)
      {
        p1tc4 = (GameObject)Resources.Load("Retention");
      }
      else if (p1tc[3] == ADVANCE)
      {
        p1tc4 = (GameObject)Resources.Load("Advance");
      }
      else if (p1tc[3] == SALE)
      {
        p1tc4 = (GameObject)Resources.Load("Sale");
      }
      else if (p1tc[3] == SURGE)
      {
        p1tc4 = (GameObject)Resources.Load("Surge");
      }
      else if (p1tc[3] == SUSPENSION)
      {
        p1tc4 = (GameObject)Resources.Load("Suspension");
      }
      else if (p1tc[3] == BAN)
      {
        p1tc4 = (GameObject)Resources.Load("Ban");
      }
      else if (p1tc[3] == BALANCE)
      {
        p1tc4 = (GameObject)Resources.Load("Balance");
      }
      else if (p1tc[3] == MERCY)
      {
        p1tc4 = (GameObject)Resources.Load("Mercy");
      }
      else if (p1tc[3] == CALM)
      {
        p1tc4 = (GameObject)Resources.Load("Calm");
      }
      else if (p1tc[3] == PLUNDER)
      {
        p1tc4 = (GameObject)Resources.Load("Plunder");
      }
      else if (p1tc[3] == DOUBLE)
      {
        p1tc4 = (GameObject)Resources.Load("Double");
      }
      else if (p1tc[3] == SEIZURE)
      {
        p1tc4 = (GameObject)Resources.Load("Seizure");
      }
      else if (p1tc[3] == HARVEST)
      {
        p1tc4 = (GameObject)Resources.Load("Harvest");
      }
      // After this line player one's hand is rebuilt; since empty slots spawn nothing, it shows
      // anywhere from zero to four cards.
      p1tc4 = (GameObject)Instantiate(p1tc4, p1tc4posi, q);
    }



    // Player two's hand repeats the same four-slot scheme with p2tc, fields p2tc1 to p2tc4 and
    // positions p2tc1posi to p2tc4posi; only the array, fields and positions differ from player
    // one's blocks. For example, p2tc = {-1, -1, -1, COIN} shows a single Coin card at p2tc4posi.
    if (p2tc[0] != -1)
    {
      // Player two uses the same constants and prefab names as player one, so both hands draw from
      // one shared set of card prefabs.
      if (p2tc[0] == SALARY)
      {
        p2tc1 = (GameObject)Resources.Load("Salary");
      }
      else if (p2tc[0] == EXCHANGE)
      {
        p2tc1 = (GameObject)Resources.Load("Exchange");
      }
      else if (p2tc[0] == SWAPHAND)
      {
        p2tc1 = (GameObject)Resources.Load("Swaphand");
      }
      else if (p2tc[0] == SEVEN)
      {
        p2tc1 = (GameObject)Resources.Load("Seven");
      }
      else if (p2tc[0] == IMPORT)
      {
        p2tc1 = (GameObject)Resources.Load("Import");
      }
      else if (p2tc[0] == REALIZATION)
      {
        p2tc1 = (GameObject)Resources.Load("Realization");
      }
      else if (p2tc[0] == RENEWAL)
      {
        p2tc1 = (GameObject)Resources.Load("Renewal");
      }
      else if (p2tc[0] == REUSE)
      {
        p2tc1 = (GameObject)Resources.Load("Reuse");
      }
      else if (p2tc[0] == SWORD)
      {
        p2tc1 = (GameObject)Resources.Load("Sword");
      }
      else if (p2tc[0] == CUP)
      {
        p2tc1 = (GameObject)Resources.Load("Cup");
      }
      else if (p2tc[0] == COIN)
      {
        p2tc1 = (GameObject)Resources.Load("Coin");
      }
      else if (p2tc[0] == WAND)
      {
        p2tc1 = (GameObject)Resources.Load("Wand");
      }
      else if (p2tc[0] == OVERSUPPLY)
      {
        p2tc1 = (GameObject)Resources.Load("Oversupply");
      }
      else if (p2tc[0] == SELECTION)
      {
        p2tc1 = (GameObject)Resources.Load("Selection");
      }
      else if (p2tc[0] == DEDICATION)
      {
        p2tc1 = (GameObject)Resources.Load("Dedication");
      }
      else if (p2tc[0] == RETURN1)
      {
        // As in player one's chains, RETURN1 maps to the prefab named Return.
        p2tc1 = (GameObject)Resources.Load("Return");
      }
      else if (p2tc[0] == RETENTION)
      {
        p2tc1 = (GameObject)Resources.Load("Retention");
      }
      else if (p2tc[0] == ADVANCE)
      {
        p2tc1 = (GameObject)Resources.Load("Advance");
      }
      else if (p2tc[0] == SALE)
      {
        p2tc1 = (GameObject)Resources.Load("Sale");
      }
      else if (p2tc[0] == SURGE)
      {
        p2tc1 = (GameObject)Resources.Load("Surge");
      }
      else if (p2tc[0] == SUSPENSION)
      {
        p2tc1 = (GameObject)Resources.Load("Suspension");
      }
      else if (p2tc[0] == BAN)
      {
        p2tc1 = (GameObject)Resources.Load("Ban");
      }
      else if (p2tc[0] == BALANCE)
      {
        p2tc1 = (GameObject)Resources.Load("Balance");
      }
      else if (p2tc[0] == MERCY)
      {
        p2tc1 = (GameObject)Resources.Load("Mercy");
      }
      else if (p2tc[0] == CALM)
      {
        p2tc1 = (GameObject)Resources.Load("Calm");
      }
      else if (p2tc[0] == PLUNDER)
      {
        p2tc1 = (GameObject)Resources.Load("Plunder");
      }
      else if (p2tc[0] == DOUBLE)
      {
        p2tc1 = (GameObject)Resources.Load("Double");
      }
      else if (p2tc[0] == SEIZURE)
      {
        p2tc1 = (GameObject)Resources.Load("Seizure");
      }
      else if (p2tc[0] == HARVEST)
      {
        p2tc1 = (GameObject)Resources.Load("Harvest");
      }
      // The clone placed at p2tc1posi replaces the loaded prefab in p2tc1 so the next call's
      // cleanup destroys the scene object.
      p2tc1 = (GameObject)Instantiate(p2tc1, p2tc1posi, q);
    }



    // Slot 1 of player two feeds p2tc2 at p2tc2posi; a code of -1 leaves the field destroyed from
    // the cleanup above.
    if (p2tc[1] != -1)
    {
      if (p2tc[1] == SALARY)
      {
        p2tc2 = (GameObject)Resources.Load("Salary");
      }
      else if (p2tc[1] == EXCHANGE)
      {
        p2tc2 = (GameObject)Resources.Load("Exchange");
      }
      else if (p2tc[1] == SWAPHAND)
      {
        p2tc2 = (GameObject)Resources.Load("Swaphand");
      }
      else if (p2tc[1] == SEVEN)
      {
        p2tc2 = (GameObject)Resources.Load("Seven");
      }
      else if (p2tc[1] == IMPORT)
      {
        p2tc2 = (GameObject)Resources.Load("Import");
      }
      else if (p2tc[1] == REALIZATION)
      {
        p2tc2 = (GameObject)Resources.Load("Realization");
      }
      else if (p2tc[1] == RENEWAL)
      {
        p2tc2 = (GameObject)Resources.Load("Renewal");
      }
      else if (p2tc[1] == REUSE)
      {
        p2tc2 = (GameObject)Resources.Load("Reuse");
      }
      else if (p2tc[1] == SWORD)
      {
        p2tc2 = (GameObject)Resources.Load("Sword");
      }
      else if (p2tc[1] == CUP)
      {
        p2tc2 = (GameObject)Resources.Load("Cup");
      }
      else if (p2tc[1] == COIN)
      {
        p2tc2 = (GameObject)Resources.Load("Coin");
      }
      else if (p2tc[1] == WAND)
      {
        p2tc2 = (GameObject)Resources.Load("Wand");
      }
      else if (p2tc[1] == OVERSUPPLY)
      {
        p2tc2 = (GameObject)Resources.Load("Oversupply");
      }
      else if (p2tc[1] == SELECTION)
      {
        p2tc2 = (GameObject)Resources.Load("Selection");
      }
      else if (p2tc[1] == DEDICATION)
      {
        p2tc2 = (GameObject)Resources.Load("Dedication");
      }
      else if (p2tc[1] == RETURN1)
      {
        p2tc2 = (GameObject)Resources.Load("Return");
      }
      else if (p2tc[1] == RETENTION)
      {
        p2tc2 = (GameObject)Resources.Load("Retention");
      }
      else if (p2tc[1] == ADVANCE)
      {
        p2tc2 = (GameObject)Resources.Load("Advance");
      }
      else if (p2tc[1] == SALE)
      {
        p2tc2 = (GameObject)Resources.Load("Sale");
      }
      else if (p2tc[1] == SURGE)
      {
        p2tc2 = (GameObject)Resources.Load("Surge");
      }
      else if (p2tc[1] == SUSPENSION)
      {
        p2tc2 = (GameObject)Resources.Load("Suspension");
      }
      else if (p2tc[1] == BAN)
      {
        p2tc2 = (GameObject)Resources.Load("Ban");
      }
      else if (p2tc[1] == BALANCE)
      {
        p2tc2 = (GameObject)Resources.Load("Balance");
      }
      else if (p2tc[1] == MERCY)
      {
        p2tc2 = (GameObject)Resources.Load("Mercy");
      }
      else if (p2tc[1] == CALM)
      {
        p2tc2 = (GameObject)Resources.Load("Calm");
      }
      else if (p2tc[1] == PLUNDER)
      {
        p2tc2 = (GameObject)Resources.Load("Plunder");
      }
      else if (p2tc[1] == DOUBLE)
      {
        p2tc2 = (GameObject)Resources.Load("Double");
      }
      else if (p2tc[1] == SEIZURE)
      {
        p2tc2 = (GameObject)Resources.Load("Seizure");
      }
      else if (p2tc[1] == HARVEST)
      {
        p2tc2 = (GameObject)Resources.Load("Harvest");
      }
      // p2tc2 keeps the spawned instance until the next call clears it.
      p2tc2 = (GameObject)Instantiate(p2tc2, p2tc2posi, q);
    }



    // Slot 2 of player two feeds p2tc3 at p2tc3posi and, like every slot, is independent of the
    // others.
    if (p2tc[2] != -1)
    {
      if (p2tc[2] == SALARY)
      {
        p2tc3 = (GameObject)Resources.Load("Salary");
      }
      else if (p2tc[2] == EXCHANGE)
      {
        p2tc3 = (GameObject)Resources.Load("Exchange");
      }
      else if (p2tc[2] == SWAPHAND)
      {
        p2tc3 = (GameObject)Resources.Load("Swaphand");
      }
      else if (p2tc[2] == SEVEN)
      {
        p2tc3 = (GameObject)Resources.Load("Seven");
      }
      else if (p2tc[2] == IMPORT)
      {
        p2tc3 = (GameObject)Resources.Load("Import");
      }
      else if (p2tc[2] == REALIZATION)
      {
        p2tc3 = (GameObject)Resources.Load("Realization");
      }
      else if (p2tc[2] == RENEWAL)
      {
        p2tc3 = (GameObject)Resources.Load("Renewal");
      }
      else if (p2tc[2] == REUSE)
      {
        p2tc3 = (GameObject)Resources.Load("Reuse");
      }
      else if (p2tc[2] == SWORD)
      {
        p2tc3 = (GameObject)Resources.Load("Sword");
      }
      else if (p2tc[2] == CUP)
      {
        p2tc3 = (GameObject)Resources.Load("Cup");
      }
      else if (p2tc[2] == COIN)
      {
        p2tc3 = (GameObject)Resources.Load("Coin");
      }
      else if (p2tc[2] == WAND)
      {
        p2tc3 = (GameObject)Resources.Load("Wand");
      }
      else if (p2tc[2] == OVERSUPPLY)
      {
        p2tc3 = (GameObject)Resources.Load("Oversupply");
      }
      else if (p2tc[2] == SELECTION)
      {
        p2tc3 = (GameObject)Resources.Load("Selection");
      }
      else if (p2tc[2] == DEDICATION)
      {
        p2tc3 = (GameObject)Resources.Load("Dedication");
      }
      else if (p2tc[2] == RETURN1)
      {
        p2tc3 = (GameObject)Resources.Load("Return");
      }
      else if (p2tc[2] == RETENTION)
      {
        p2tc3 = (GameObject)Resources.Load("Retention");
      }
      else if (p2tc[2] == ADVANCE)
      {
        p2tc3 = (GameObject)Resources.Load("Advance");
      }
      else if (p2tc[2] == SALE)
      {
        p2tc3 = (GameObject)Resources.Load("Sale");
      }
      else if (p2tc[2] == SURGE)
      {
        p2tc3 = (GameObject)Resources.Load("Surge");
      }
      else if (p2tc[2] == SUSPENSION)
      {
        p2tc3 = (GameObject)Resources.Load("Suspension");
      }
      else if (p2tc[2] == BAN)
      {
        p2tc3 = (GameObject)Resources.Load("Ban");
      }
      else if (p2tc[2] == BALANCE)
      {
        p2tc3 = (GameObject)Resources.Load("Balance");
      }
      else if (p2tc[2] == MERCY)
      {
        p2tc3 = (GameObject)Resources.Load("Mercy");
      }
      else if (p2tc[2] == CALM)
      {
        p2tc3 = (GameObject)Resources.Load("Calm");
      }
      else if (p2tc[2] == PLUNDER)
      {
        p2tc3 = (GameObject)Resources.Load("Plunder");
      }
      else if (p2tc[2] == DOUBLE)
      {
        p2tc3 = (GameObject)Resources.Load("Double");
      }
      else if (p2tc[2] == SEIZURE)
      {
        p2tc3 = (GameObject)Resources.Load("Seizure");
      }
      else if (p2tc[2] == HARVEST)
      {
        p2tc3 = (GameObject)Resources.Load("Harvest");
      }
      // The third clone of player two is stored so it can be destroyed on the next redraw.
      p2tc3 = (GameObject)Instantiate(p2tc3, p2tc3posi, q);
    }



    // Slot 3 is the last slot of player two and feeds p2tc4 at p2tc4posi; this array also needs at
    // least four entries.
    if (p2tc[3] != -1)
    {
      if (p2tc[3] == SALARY)
      {
        p2tc4 = (GameObject)Resources.Load("Salary");
      }
      else if (p2tc[3] == EXCHANGE)
      {
        p2tc4 = (GameObject)Resources.Load("Exchange");
      }
      else if (p2tc[3] == SWAPHAND)
      {
        p2tc4 = (GameObject)Resources.Load("Swaphand");
      }
      else if (p2tc[3] == SEVEN)
      {
        p2tc4 = (GameObject)Resources.Load("Seven");
      }
      else if (p2tc[3] == IMPORT)
      {
        p2tc4 = (GameObject)Resources.Load("Import");
      }
      else if (p2tc[3] == REALIZATION)
      {
        p2tc4 = (GameObject)Resources.Load("Realization");
      }
      else if (p2tc[3] == RENEWAL)
      {
        p2tc4 = (GameObject)Resources.Load("Renewal");
      }
      else if (p2tc[3] == REUSE)
      {
        p2tc4 = (GameObject)Resources.Load("Reuse");
      }
      else if (p2tc[3] == SWORD)
      {
        p2tc4 = (GameObject)Resources.Load("Sword");
      }
      else if (p2tc[3] == CUP)
      {
        p2tc4 = (GameObject)Resources.Load("Cup");
      }
      else if (p2tc[3] == COIN)
      {
        p2tc4 = (GameObject)Resources.Load("Coin");
      }
      else if (p2tc[3] == WAND)
      {
        p2tc4 = (GameObject)Resources.Load("Wand");
      }
      else if (p2tc[3] == OVERSUPPLY)
      {
        p2tc4 = (GameObject)Resources.Load("Oversupply");
      }
      else if (p2tc[3] == SELECTION)
      {
        p2tc4 = (GameObject)Resources.Load("Selection");
      }
      else if (p2tc[3] == DEDICATION)
      {
        p2tc4 = (GameObject)Resources.Load("Dedication");
      }
      else if (p2tc[3] == RETURN1)
      {
        p2tc4 = (GameObject)Resources.Load("Return");
      }
      else if (p2tc[3] == RETENTION)
      {
        p2tc4 = (GameObject)Resources.Load("Retention");
      }
      else if (p2tc[3] == ADVANCE)
      {
        p2tc4 = (GameObject)Resources.Load("Advance");
      }
      else if (p2tc[3] == SALE)
      {
        p2tc4 = (GameObject)Resources.Load("Sale");
      }
      else if (p2tc[3] == SURGE)
      {
        p2tc4 = (GameObject)Resources.Load("Surge");
      }
      else if (p2tc[3] == SUSPENSION)
      {
        p2tc4 = (GameObject)Resources.Load("Suspension");
      }
      else if (p2tc[3] == BAN)
      {
        p2tc4 = (GameObject)Resources.Load("Ban");
      }
      else if (p2tc[3] == BALANCE)
      {
        p2tc4 = (GameObject)Resources.Load("Balance");
      }
      else if (p2tc[3] == MERCY)
      {
        p2tc4 = (GameObject)Resources.Load("Mercy");
      }
      else if (p2tc[3] == CALM)
      {
        p2tc4 = (GameObject)Resources.Load("Calm");
      }
      else if (p2tc[3] == PLUNDER)
      {
        p2tc4 = (GameObject)Resources.Load("Plunder");
      }
      else if (p2tc[3] == DOUBLE)
      {
        p2tc4 = (GameObject)Resources.Load("Double");
      }
      else if (p2tc[3] == SEIZURE)
      {
        p2tc4 = (GameObject)Resources.Load("Seizure");
      }
      else if (p2tc[3] == HARVEST)
      {
        p2tc4 = (GameObject)Resources.Load("Harvest");
      }
      // Once this clone is placed, every non-empty slot of both hands has a fresh instance and
      // every empty slot has none.
      p2tc4 = (GameObject)Instantiate(p2tc4, p2tc4posi, q);
    }
    // The turn change is sent only after both hands are fully drawn. PhotonTargets.All delivers
    // turn_change_with_trumpcard to every client in the room, the caller included, and this call
    // is made each time this method runs, on whichever client runs it.
    photonView.RPC("turn_change_with_trumpcard", PhotonTargets.All);
	}
}
