/*
 * Places player 1's five hand cards on screen by turning each slot's suit code and rank into a
 * card object in the scene and moving that object to the slot's position. For slot i (0 to 4),
 * p1cs[i] picks the suit folder (0 s, 1 h, 2 d, 3 c) and p1cn[i] picks the rank 1 to 13, which
 * gives a path such as /Cards/h/h05. The object found is kept in the matching field p1c1 to p1c5,
 * and its localPosition is set to p1c1posi to p1c5posi. All of these are class fields, so each
 * client must fill its own copies before display runs there. After the five slots, only the master
 * client sends turn_change_with_trumpcard through tarotcardcontrol's photonView.
 */
using UnityEngine;

public partial class CardControl : Photon.MonoBehaviour {
	/// <summary>
	/// The attribute lets Photon invoke this method remotely. The method takes no parameters, so
	/// each client places cards from its own copies of p1cs, p1cn and the slot vectors, not from
	/// values sent with the call.
	/// </summary>
	[PunRPC]
	public void display() {
		//player1の手札のカード表示・移動
		if(p1cs[0]==0){
			// Ranks 1 to 13 map to two-digit names, zero-padded below 10, so rank 9 gives s09 and
			// rank 13 gives s13. A rank outside that range matches no branch, so p1c1 keeps its
			// earlier object and the line after the ladder moves that object instead.
			if(p1cn[0]==1){
				// A leading slash makes Find resolve the path from the hierarchy root, so the card
				// must sit exactly at /Cards/s/s01. Find returns null when no active object is at
				// the path, and the position assignment after the ladder then throws.
				p1c1 = GameObject.Find("/Cards/s/s01");
			}else if(p1cn[0]==2){
				p1c1 = GameObject.Find("/Cards/s/s02");
			}else if(p1cn[0]==3){
				p1c1 = GameObject.Find("/Cards/s/s03");
			}else if(p1cn[0]==4){
				p1c1 = GameObject.Find("/Cards/s/s04");
			}else if(p1cn[0]==5){
				p1c1 = GameObject.Find("/Cards/s/s05");
			}else if(p1cn[0]==6){
				p1c1 = GameObject.Find("/Cards/s/s06");
			}else if(p1cn[0]==7){
				p1c1 = GameObject.Find("/Cards/s/s07");
			}else if(p1cn[0]==8){
				p1c1 = GameObject.Find("/Cards/s/s08");
			}else if(p1cn[0]==9){
				p1c1 = GameObject.Find("/Cards/s/s09");
			}else if(p1cn[0]==10){
				p1c1 = GameObject.Find("/Cards/s/s10");
			}else if(p1cn[0]==11){
				p1c1 = GameObject.Find("/Cards/s/s11");
			}else if(p1cn[0]==12){
				p1c1 = GameObject.Find("/Cards/s/s12");
			}else if(p1cn[0]==13){
				p1c1 = GameObject.Find("/Cards/s/s13");
			}
			// localPosition is relative to the card's parent, which is the suit folder in the
			// path. All four suit branches use the same p1c1posi, so slot 1 lands in the same
			// world spot only if the s, h, d and c folders share one transform.
			p1c1.transform.localPosition = p1c1posi;
		}else if(p1cs[0]==1){
			if(p1cn[0]==1){
				p1c1 = GameObject.Find("/Cards/h/h01");
			}else if(p1cn[0]==2){
				p1c1 = GameObject.Find("/Cards/h/h02");
			}else if(p1cn[0]==3){
				p1c1 = GameObject.Find("/Cards/h/h03");
			}else if(p1cn[0]==4){
				p1c1 = GameObject.Find("/Cards/h/h04");
			}else if(p1cn[0]==5){
				p1c1 = GameObject.Find("/Cards/h/h05");
			}else if(p1cn[0]==6){
				p1c1 = GameObject.Find("/Cards/h/h06");
			}else if(p1cn[0]==7){
				p1c1 = GameObject.Find("/Cards/h/h07");
			}else if(p1cn[0]==8){
				p1c1 = GameObject.Find("/Cards/h/h08");
			}else if(p1cn[0]==9){
				p1c1 = GameObject.Find("/Cards/h/h09");
			}else if(p1cn[0]==10){
				p1c1 = GameObject.Find("/Cards/h/h10");
			}else if(p1cn[0]==11){
				p1c1 = GameObject.Find("/Cards/h/h11");
			}else if(p1cn[0]==12){
				p1c1 = GameObject.Find("/Cards/h/h12");
			}else if(p1cn[0]==13){
				p1c1 = GameObject.Find("/Cards/h/h13");
			}
			p1c1.transform.localPosition = p1c1posi;
		}else if(p1cs[0]==2){
			if(p1cn[0]==1){
				p1c1 = GameObject.Find("/Cards/d/d01");
			}else if(p1cn[0]==2){
				p1c1 = GameObject.Find("/Cards/d/d02");
			}else if(p1cn[0]==3){
				p1c1 = GameObject.Find("/Cards/d/d03");
			}else if(p1cn[0]==4){
				p1c1 = GameObject.Find("/Cards/d/d04");
			}else if(p1cn[0]==5){
				p1c1 = GameObject.Find("/Cards/d/d05");
			}else if(p1cn[0]==6){
				p1c1 = GameObject.Find("/Cards/d/d06");
			}else if(p1cn[0]==7){
				p1c1 = GameObject.Find("/Cards/d/d07");
			}else if(p1cn[0]==8){
				p1c1 = GameObject.Find("/Cards/d/d08");
			}else if(p1cn[0]==9){
				p1c1 = GameObject.Find("/Cards/d/d09");
			}else if(p1cn[0]==10){
				p1c1 = GameObject.Find("/Cards/d/d10");
			}else if(p1cn[0]==11){
				p1c1 = GameObject.Find("/Cards/d/d11");
			}else if(p1cn[0]==12){
				p1c1 = GameObject.Find("/Cards/d/d12");
			}else if(p1cn[0]==13){
				p1c1 = GameObject.Find("/Cards/d/d13");
			}
			p1c1.transform.localPosition = p1c1posi;
		}else if(p1cs[0]==3){
			if(p1cn[0]==1){
				p1c1 = GameObject.Find("/Cards/c/c01");
			}else if(p1cn[0]==2){
				p1c1 = GameObject.Find("/Cards/c/c02");
			}else if(p1cn[0]==3){
				p1c1 = GameObject.Find("/Cards/c/c03");
			}else if(p1cn[0]==4){
				p1c1 = GameObject.Find("/Cards/c/c04");
			}else if(p1cn[0]==5){
				p1c1 = GameObject.Find("/Cards/c/c05");
			}else if(p1cn[0]==6){
				p1c1 = GameObject.Find("/Cards/c/c06");
			}else if(p1cn[0]==7){
				p1c1 = GameObject.Find("/Cards/c/c07");
			}else if(p1cn[0]==8){
				p1c1 = GameObject.Find("/Cards/c/c08");
			}else if(p1cn[0]==9){
				p1c1 = GameObject.Find("/Cards/c/c09");
			}else if(p1cn[0]==10){
				p1c1 = GameObject.Find("/Cards/c/c10");
			}else if(p1cn[0]==11){
				p1c1 = GameObject.Find("/Cards/c/c11");
			}else if(p1cn[0]==12){
				p1c1 = GameObject.Find("/Cards/c/c12");
			}else if(p1cn[0]==13){
				p1c1 = GameObject.Find("/Cards/c/c13");
			}
			// For a valid suit and rank, each slot runs exactly one Find, so a full hand costs
			// five hierarchy lookups every time display runs. Nothing is cached between calls.
			p1c1.transform.localPosition = p1c1posi;
		}
		
		// Slot 2 repeats the slot 1 lookup with index 1 of both arrays and stores the result in
		// p1c2 at p1c2posi. If two slots hold the same suit and rank, both resolve to the same
		// object, and that object ends at the position of the later slot.
		if(p1cs[1]==0){
			if(p1cn[1]==1){
				p1c2 = GameObject.Find("/Cards/s/s01");
			}else if(p1cn[1]==2){
				p1c2 = GameObject.Find("/Cards/s/s02");
			}else if(p1cn[1]==3){
				p1c2 = GameObject.Find("/Cards/s/s03");
			}else if(p1cn[1]==4){
				p1c2 = GameObject.Find("/Cards/s/s04");
			}else if(p1cn[1]==5){
				p1c2 = GameObject.Find("/Cards/s/s05");
			}else if(p1cn[1]==6){
				p1c2 = GameObject.Find("/Cards/s/s06");
			}else if(p1cn[1]==7){
				p1c2 = GameObject.Find("/Cards/s/s07");
			}else if(p1cn[1]==8){
				p1c2 = GameObject.Find("/Cards/s/s08");
			}else if(p1cn[1]==9){
				p1c2 = GameObject.Find("/Cards/s/s09");
			}else if(p1cn[1]==10){
				p1c2 = GameObject.Find("/Cards/s/s10");
			}else if(p1cn[1]==11){
				p1c2 = GameObject.Find("/Cards/s/s11");
			}else if(p1cn[1]==12){
				p1c2 = GameObject.Find("/Cards/s/s12");
			}else if(p1cn[1]==13){
				p1c2 = GameObject.Find("/Cards/s/s13");
			}
			p1c2.transform.localPosition = p1c2posi;
		}else if(p1cs[1]==1){
			if(p1cn[1]==1){
				p1c2 = GameObject.Find("/Cards/h/h01");
			}else if(p1cn[1]==2){
				p1c2 = GameObject.Find("/Cards/h/h02");
			}else if(p1cn[1]==3){
				p1c2 = GameObject.Find("/Cards/h/h03");
			}else if(p1cn[1]==4){
				p1c2 = GameObject.Find("/Cards/h/h04");
			}else if(p1cn[1]==5){
				p1c2 = GameObject.Find("/Cards/h/h05");
			}else if(p1cn[1]==6){
				p1c2 = GameObject.Find("/Cards/h/h06");
			}else if(p1cn[1]==7){
				p1c2 = GameObject.Find("/Cards/h/h07");
			}else if(p1cn[1]==8){
				p1c2 = GameObject.Find("/Cards/h/h08");
			}else if(p1cn[1]==9){
				p1c2 = GameObject.Find("/Cards/h/h09");
			}else if(p1cn[1]==10){
				p1c2 = GameObject.Find("/Cards/h/h10");
			}else if(p1cn[1]==11){
				p1c2 = GameObject.Find("/Cards/h/h11");
			}else if(p1cn[1]==12){
				p1c2 = GameObject.Find("/Cards/h/h12");
			}else if(p1cn[1]==13){
				p1c2 = GameObject.Find("/Cards/h/h13");
			}
			p1c2.transform.localPosition = p1c2posi;
		}else if(p1cs[1]==2){
			if(p1cn[1]==1){
				p1c2 = GameObject.Find("/Cards/d/d01");
			}else if(p1cn[1]==2){
				p1c2 = GameObject.Find("/Cards/d/d02");
			}else if(p1cn[1]==3){
				p1c2 = GameObject.Find("/Cards/d/d03");
			}else if(p1cn[1]==4){
				p1c2 = GameObject.Find("/Cards/d/d04");
			}else if(p1cn[1]==5){
				p1c2 = GameObject.Find("/Cards/d/d05");
			}else if(p1cn[1]==6){
				p1c2 = GameObject.Find("/Cards/d/d06");
			}else if(p1cn[1]==7){
				p1c2 = GameObject.Find("/Cards/d/d07");
			}else if(p1cn[1]==8){
				p1c2 = GameObject.Find("/Cards/d/d08");
			}else if(p1cn[1]==9){
				p1c2 = GameObject.Find("/Cards/d/d09");
			}else if(p1cn[1]==10){
				p1c2 = GameObject.Find("/Cards/d/d10");
			}else if(p1cn[1]==11){
				p1c2 = GameObject.Find("/Cards/d/d11");
			}else if(p1cn[1]==12){
				p1c2 = GameObject.Find("/Cards/d/d12");
			}else if(p1cn[1]==13){
				p1c2 = GameObject.Find("/Cards/d/d13");
			}
			p1c2.transform.localPosition = p1c2posi;
		}else if(p1cs[1]==3){
			if(p1cn[1]==1){
				p1c2 = GameObject.Find("/Cards/c/c01");
			}else if(p1cn[1]==2){
				p1c2 = GameObject.Find("/Cards/c/c02");
			}else if(p1cn[1]==3){
				p1c2 = GameObject.Find("/Cards/c/c03");
			}else if(p1cn[1]==4){
				p1c2 = GameObject.Find("/Cards/c/c04");
			}else if(p1cn[1]==5){
				p1c2 = GameObject.Find("/Cards/c/c05");
			}else if(p1cn[1]==6){
				p1c2 = GameObject.Find("/Cards/c/c06");
			}else if(p1cn[1]==7){
				p1c2 = GameObject.Find("/Cards/c/c07");
			}else if(p1cn[1]==8){
				p1c2 = GameObject.Find("/Cards/c/c08");
			}else if(p1cn[1]==9){
				p1c2 = GameObject.Find("/Cards/c/c09");
			}else if(p1cn[1]==10){
				p1c2 = GameObject.Find("/Cards/c/c10");
			}else if(p1cn[1]==11){
				p1c2 = GameObject.Find("/Cards/c/c11");
			}else if(p1cn[1]==12){
				p1c2 = GameObject.Find("/Cards/c/c12");
			}else if(p1cn[1]==13){
				p1c2 = GameObject.Find("/Cards/c/c13");
			}
			// p1c2 now holds the slot 2 card and keeps that reference until a later call assigns
			// it again. If slot 2 is skipped on a later call, the field still points at this
			// object.
			p1c2.transform.localPosition = p1c2posi;
		}
		
		// Slot 3 reads index 2. For example, p1cs[2]=0 with p1cn[2]=1 finds /Cards/s/s01 and moves
		// it to p1c3posi.
		if(p1cs[2]==0){
			if(p1cn[2]==1){
				p1c3 = GameObject.Find("/Cards/s/s01");
			}else if(p1cn[2]==2){
				p1c3 = GameObject.Find("/Cards/s/s02");
			}else if(p1cn[2]==3){
				p1c3 = GameObject.Find("/Cards/s/s03");
			}else if(p1cn[2]==4){
				p1c3 = GameObject.Find("/Cards/s/s04");
			}else if(p1cn[2]==5){
				p1c3 = GameObject.Find("/Cards/s/s05");
			}else if(p1cn[2]==6){
				p1c3 = GameObject.Find("/Cards/s/s06");
			}else if(p1cn[2]==7){
				p1c3 = GameObject.Find("/Cards/s/s07");
			}else if(p1cn[2]==8){
				p1c3 = GameObject.Find("/Cards/s/s08");
			}else if(p1cn[2]==9){
				p1c3 = GameObject.Find("/Cards/s/s09");
			}else if(p1cn[2]==10){
				p1c3 = GameObject.Find("/Cards/s/s10");
			}else if(p1cn[2]==11){
				p1c3 = GameObject.Find("/Cards/s/s11");
			}else if(p1cn[2]==12){
				p1c3 = GameObject.Find("/Cards/s/s12");
			}else if(p1cn[2]==13){
				p1c3 = GameObject.Find("/Cards/s/s13");
			}
			// Ranks 10 and up are already two digits and get no padding: p1cn[2]=10 with suit 0
			// gives s10, not s010.
			p1c3.transform.localPosition = p1c3posi;
		}else if(p1cs[2]==1){
			if(p1cn[2]==1){
				p1c3 = GameObject.Find("/Cards/h/h01");
			}else if(p1cn[2]==2){
				p1c3 = GameObject.Find("/Cards/h/h02");
			}else if(p1cn[2]==3){
				p1c3 = GameObject.Find("/Cards/h/h03");
			}else if(p1cn[2]==4){
				p1c3 = GameObject.Find("/Cards/h/h04");
			}else if(p1cn[2]==5){
				p1c3 = GameObject.Find("/Cards/h/h05");
			}else if(p1cn[2]==6){
				p1c3 = GameObject.Find("/Cards/h/h06");
			}else if(p1cn[2]==7){
				p1c3 = GameObject.Find("/Cards/h/h07");
			}else if(p1cn[2]==8){
				p1c3 = GameObject.Find("/Cards/h/h08");
			}else if(p1cn[2]==9){
				p1c3 = GameObject.Find("/Cards/h/h09");
			}else if(p1cn[2]==10){
				p1c3 = GameObject.Find("/Cards/h/h10");
			}else if(p1cn[2]==11){
				p1c3 = GameObject.Find("/Cards/h/h11");
			}else if(p1cn[2]==12){
				p1c3 = GameObject.Find("/Cards/h/h12");
			}else if(p1cn[2]==13){
				p1c3 = GameObject.Find("/Cards/h/h13");
			}
			p1c3.transform.localPosition = p1c3posi;
		}else if(p1cs[2]==2){
			if(p1cn[2]==1){
				p1c3 = GameObject.Find("/Cards/d/d01");
			}else if(p1cn[2]==2){
				p1c3 = GameObject.Find("/Cards/d/d02");
			}else if(p1cn[2]==3){
				p1c3 = GameObject.Find("/Cards/d/d03");
			}else if(p1cn[2]==4){
				p1c3 = GameObject.Find("/Cards/d/d04");
			}else if(p1cn[2]==5){
				p1c3 = GameObject.Find("/Cards/d/d05");
			}else if(p1cn[2]==6){
				p1c3 = GameObject.Find("/Cards/d/d06");
			}else if(p1cn[2]==7){
				p1c3 = GameObject.Find("/Cards/d/d07");
			}else if(p1cn[2]==8){
				p1c3 = GameObject.Find("/Cards/d/d08");
			}else if(p1cn[2]==9){
				p1c3 = GameObject.Find("/Cards/d/d09");
			}else if(p1cn[2]==10){
				p1c3 = GameObject.Find("/Cards/d/d10");
			}else if(p1cn[2]==11){
				p1c3 = GameObject.Find("/Cards/d/d11");
			}else if(p1cn[2]==12){
				p1c3 = GameObject.Find("/Cards/d/d12");
			}else if(p1cn[2]==13){
				p1c3 = GameObject.Find("/Cards/d/d13");
			}
			// The rank ladder compares values in order from 1 upward and stops at the first match.
			// A rank of 13 therefore runs all thirteen comparisons before its Find.
			p1c3.transform.localPosition = p1c3posi;
		}else if(p1cs[2]==3){
			if(p1cn[2]==1){
				p1c3 = GameObject.Find("/Cards/c/c01");
			}else if(p1cn[2]==2){
				p1c3 = GameObject.Find("/Cards/c/c02");
			}else if(p1cn[2]==3){
				p1c3 = GameObject.Find("/Cards/c/c03");
			}else if(p1cn[2]==4){
				p1c3 = GameObject.Find("/Cards/c/c04");
			}else if(p1cn[2]==5){
				p1c3 = GameObject.Find("/Cards/c/c05");
			}else if(p1cn[2]==6){
				p1c3 = GameObject.Find("/Cards/c/c06");
			}else if(p1cn[2]==7){
				p1c3 = GameObject.Find("/Cards/c/c07");
			}else if(p1cn[2]==8){
				p1c3 = GameObject.Find("/Cards/c/c08");
			}else if(p1cn[2]==9){
				p1c3 = GameObject.Find("/Cards/c/c09");
			}else if(p1cn[2]==10){
				p1c3 = GameObject.Find("/Cards/c/c10");
			}else if(p1cn[2]==11){
				p1c3 = GameObject.Find("/Cards/c/c11");
			}else if(p1cn[2]==12){
				p1c3 = GameObject.Find("/Cards/c/c12");
			}else if(p1cn[2]==13){
				p1c3 = GameObject.Find("/Cards/c/c13");
			}
			p1c3.transform.localPosition = p1c3posi;
		}
		
		// Slot 4 reads index 3. Both arrays need at least five elements, because slot 5 reads
		// index 4, and a shorter array throws IndexOutOfRangeException before the turn change is
		// reached.
		if(p1cs[3]==0){
			if(p1cn[3]==1){
				p1c4 = GameObject.Find("/Cards/s/s01");
			}else if(p1cn[3]==2){
				p1c4 = GameObject.Find("/Cards/s/s02");
			}else if(p1cn[3]==3){
				p1c4 = GameObject.Find("/Cards/s/s03");
			}else if(p1cn[3]==4){
				p1c4 = GameObject.Find("/Cards/s/s04");
			}else if(p1cn[3]==5){
				p1c4 = GameObject.Find("/Cards/s/s05");
			}else if(p1cn[3]==6){
				p1c4 = GameObject.Find("/Cards/s/s06");
			}else if(p1cn[3]==7){
				p1c4 = GameObject.Find("/Cards/s/s07");
			}else if(p1cn[3]==8){
				p1c4 = GameObject.Find("/Cards/s/s08");
			}else if(p1cn[3]==9){
				p1c4 = GameObject.Find("/Cards/s/s09");
			}else if(p1cn[3]==10){
				p1c4 = GameObject.Find("/Cards/s/s10");
			}else if(p1cn[3]==11){
				p1c4 = GameObject.Find("/Cards/s/s11");
			}else if(p1cn[3]==12){
				p1c4 = GameObject.Find("/Cards/s/s12");
			}else if(p1cn[3]==13){
				p1c4 = GameObject.Find("/Cards/s/s13");
			}
			// Slots are handled in order 1 to 5. When two slots name the same card, only the write
			// made later in this sequence decides where that card ends up.
			p1c4.transform.localPosition = p1c4posi;
		}else if(p1cs[3]==1){
			if(p1cn[3]==1){
				p1c4 = GameObject.Find("/Cards/h/h01");
			}else if(p1cn[3]==2){
				p1c4 = GameObject.Find("/Cards/h/h02");
			}else if(p1cn[3]==3){
				p1c4 = GameObject.Find("/Cards/h/h03");
			}else if(p1cn[3]==4){
				p1c4 = GameObject.Find("/Cards/h/h04");
			}else if(p1cn[3]==5){
				p1c4 = GameObject.Find("/Cards/h/h05");
			}else if(p1cn[3]==6){
				p1c4 = GameObject.Find("/Cards/h/h06");
			}else if(p1cn[3]==7){
				p1c4 = GameObject.Find("/Cards/h/h07");
			}else if(p1cn[3]==8){
				p1c4 = GameObject.Find("/Cards/h/h08");
			}else if(p1cn[3]==9){
				p1c4 = GameObject.Find("/Cards/h/h09");
			}else if(p1cn[3]==10){
				p1c4 = GameObject.Find("/Cards/h/h10");
			}else if(p1cn[3]==11){
				p1c4 = GameObject.Find("/Cards/h/h11");
			}else if(p1cn[3]==12){
				p1c4 = GameObject.Find("/Cards/h/h12");
			}else if(p1cn[3]==13){
				p1c4 = GameObject.Find("/Cards/h/h13");
			}
			p1c4.transform.localPosition = p1c4posi;
		}else if(p1cs[3]==2){
			if(p1cn[3]==1){
				p1c4 = GameObject.Find("/Cards/d/d01");
			}else if(p1cn[3]==2){
				p1c4 = GameObject.Find("/Cards/d/d02");
			}else if(p1cn[3]==3){
				p1c4 = GameObject.Find("/Cards/d/d03");
			}else if(p1cn[3]==4){
				p1c4 = GameObject.Find("/Cards/d/d04");
			}else if(p1cn[3]==5){
				p1c4 = GameObject.Find("/Cards/d/d05");
			}else if(p1cn[3]==6){
				p1c4 = GameObject.Find("/Cards/d/d06");
			}else if(p1cn[3]==7){
				p1c4 = GameObject.Find("/Cards/d/d07");
			}else if(p1cn[3]==8){
				p1c4 = GameObject.Find("/Cards/d/d08");
			}else if(p1cn[3]==9){
				p1c4 = GameObject.Find("/Cards/d/d09");
			}else if(p1cn[3]==10){
				p1c4 = GameObject.Find("/Cards/d/d10");
			}else if(p1cn[3]==11){
				p1c4 = GameObject.Find("/Cards/d/d11");
			}else if(p1cn[3]==12){
				p1c4 = GameObject.Find("/Cards/d/d12");
			}else if(p1cn[3]==13){
				p1c4 = GameObject.Find("/Cards/d/d13");
			}
			// Worked example: p1cs[3]=2 and p1cn[3]=4 resolve to /Cards/d/d04, which becomes p1c4
			// at p1c4posi.
			p1c4.transform.localPosition = p1c4posi;
		}else if(p1cs[3]==3){
			if(p1cn[3]==1){
				p1c4 = GameObject.Find("/Cards/c/c01");
			}else if(p1cn[3]==2){
				p1c4 = GameObject.Find("/Cards/c/c02");
			}else if(p1cn[3]==3){
				p1c4 = GameObject.Find("/Cards/c/c03");
			}else if(p1cn[3]==4){
				p1c4 = GameObject.Find("/Cards/c/c04");
			}else if(p1cn[3]==5){
				p1c4 = GameObject.Find("/Cards/c/c05");
			}else if(p1cn[3]==6){
				p1c4 = GameObject.Find("/Cards/c/c06");
			}else if(p1cn[3]==7){
				p1c4 = GameObject.Find("/Cards/c/c07");
			}else if(p1cn[3]==8){
				p1c4 = GameObject.Find("/Cards/c/c08");
			}else if(p1cn[3]==9){
				p1c4 = GameObject.Find("/Cards/c/c09");
			}else if(p1cn[3]==10){
				p1c4 = GameObject.Find("/Cards/c/c10");
			}else if(p1cn[3]==11){
				p1c4 = GameObject.Find("/Cards/c/c11");
			}else if(p1cn[3]==12){
				p1c4 = GameObject.Find("/Cards/c/c12");
			}else if(p1cn[3]==13){
				p1c4 = GameObject.Find("/Cards/c/c13");
			}
			p1c4.transform.localPosition = p1c4posi;
		}
		
		// Slot 5 reads index 4. An exception in this slot or any earlier one ends the method
		// before the master check below, so no turn change is sent from that call.
		if(p1cs[4]==0){
			if(p1cn[4]==1){
				p1c5 = GameObject.Find("/Cards/s/s01");
			}else if(p1cn[4]==2){
				p1c5 = GameObject.Find("/Cards/s/s02");
			}else if(p1cn[4]==3){
				p1c5 = GameObject.Find("/Cards/s/s03");
			}else if(p1cn[4]==4){
				p1c5 = GameObject.Find("/Cards/s/s04");
			}else if(p1cn[4]==5){
				p1c5 = GameObject.Find("/Cards/s/s05");
			}else if(p1cn[4]==6){
				p1c5 = GameObject.Find("/Cards/s/s06");
			}else if(p1cn[4]==7){
				p1c5 = GameObject.Find("/Cards/s/s07");
			}else if(p1cn[4]==8){
				p1c5 = GameObject.Find("/Cards/s/s08");
			}else if(p1cn[4]==9){
				p1c5 = GameObject.Find("/Cards/s/s09");
			}else if(p1cn[4]==10){
				p1c5 = GameObject.Find("/Cards/s/s10");
			}else if(p1cn[4]==11){
				p1c5 = GameObject.Find("/Cards/s/s11");
			}else if(p1cn[4]==12){
				p1c5 = GameObject.Find("/Cards/s/s12");
			}else if(p1cn[4]==13){
				p1c5 = GameObject.Find("/Cards/s/s13");
			}
			// This position write is the last one for the s branch of slot 5. After it, every slot
			// with a valid suit has been moved on this client.
			p1c5.transform.localPosition = p1c5posi;
		}else if(p1cs[4]==1){
			if(p1cn[4]==1){
				p1c5 = GameObject.Find("/Cards/h/h01");
			}else if(p1cn[4]==2){
				p1c5 = GameObject.Find("/Cards/h/h02");
			}else if(p1cn[4]==3){
				p1c5 = GameObject.Find("/Cards/h/h03");
			}else if(p1cn[4]==4){
				p1c5 = GameObject.Find("/Cards/h/h04");
			}else if(p1cn[4]==5){
				p1c5 = GameObject.Find("/Cards/h/h05");
			}else if(p1cn[4]==6){
				p1c5 = GameObject.Find("/Cards/h/h06");
			}else if(p1cn[4]==7){
				p1c5 = GameObject.Find("/Cards/h/h07");
			}else if(p1cn[4]==8){
				p1c5 = GameObject.Find("/Cards/h/h08");
			}else if(p1cn[4]==9){
				p1c5 = GameObject.Find("/Cards/h/h09");
			}else if(p1cn[4]==10){
				p1c5 = GameObject.Find("/Cards/h/h10");
			}else if(p1cn[4]==11){
				p1c5 = GameObject.Find("/Cards/h/h11");
			}else if(p1cn[4]==12){
				p1c5 = GameObject.Find("/Cards/h/h12");
			}else if(p1cn[4]==13){
				p1c5 = GameObject.Find("/Cards/h/h13");
			}
			p1c5.transform.localPosition = p1c5posi;
		}else if(p1cs[4]==2){
			if(p1cn[4]==1){
				p1c5 = GameObject.Find("/Cards/d/d01");
			}else if(p1cn[4]==2){
				p1c5 = GameObject.Find("/Cards/d/d02");
			}else if(p1cn[4]==3){
				p1c5 = GameObject.Find("/Cards/d/d03");
			}else if(p1cn[4]==4){
				p1c5 = GameObject.Find("/Cards/d/d04");
			}else if(p1cn[4]==5){
				p1c5 = GameObject.Find("/Cards/d/d05");
			}else if(p1cn[4]==6){
				p1c5 = GameObject.Find("/Cards/d/d06");
			}else if(p1cn[4]==7){
				p1c5 = GameObject.Find("/Cards/d/d07");
			}else if(p1cn[4]==8){
				p1c5 = GameObject.Find("/Cards/d/d08");
			}else if(p1cn[4]==9){
				p1c5 = GameObject.Find("/Cards/d/d09");
			}else if(p1cn[4]==10){
				p1c5 = GameObject.Find("/Cards/d/d10");
			}else if(p1cn[4]==11){
				p1c5 = GameObject.Find("/Cards/d/d11");
			}else if(p1cn[4]==12){
				p1c5 = GameObject.Find("/Cards/d/d12");
			}else if(p1cn[4]==13){
				p1c5 = GameObject.Find("/Cards/d/d13");
			}
			// Worked example: p1cs[4]=2 and p1cn[4]=7 resolve to /Cards/d/d07 at p1c5posi.
			p1c5.transform.localPosition = p1c5posi;
		}else if(p1cs[4]==3){
			if(p1cn[4]==1){
				p1c5 = GameObject.Find("/Cards/c/c01");
			}else if(p1cn[4]==2){
				p1c5 = GameObject.Find("/Cards/c/c02");
			}else if(p1cn[4]==3){
				p1c5 = GameObject.Find("/Cards/c/c03");
			}else if(p1cn[4]==4){
				p1c5 = GameObject.Find("/Cards/c/c04");
			}else if(p1cn[4]==5){
				p1c5 = GameObject.Find("/Cards/c/c05");
			}else if(p1cn[4]==6){
				p1c5 = GameObject.Find("/Cards/c/c06");
			}else if(p1cn[4]==7){
				p1c5 = GameObject.Find("/Cards/c/c07");
			}else if(p1cn[4]==8){
				p1c5 = GameObject.Find("/Cards/c/c08");
			}else if(p1cn[4]==9){
				p1c5 = GameObject.Find("/Cards/c/c09");
			}else if(p1cn[4]==10){
				p1c5 = GameObject.Find("/Cards/c/c10");
			}else if(p1cn[4]==11){
				p1c5 = GameObject.Find("/Cards/c/c11");
			}else if(p1cn[4]==12){
				p1c5 = GameObject.Find("/Cards/c/c12");
			}else if(p1cn[4]==13){
				p1c5 = GameObject.Find("/Cards/c/c13");
			}
			// This is the final card move in the method. Everything after it concerns the network
			// turn change, not card placement.
			p1c5.transform.localPosition = p1c5posi;
		}
		// The turn change goes out only after all five cards have been moved on this client.
		// It targets PhotonTargets.All and only the master client sends it, so every client
		// gets it once.
		if (PhotonNetwork.isMasterClient)
		{
			// The call goes through tarotcardcontrol's photonView, so Photon looks up the
			// receiving method on the components of that object, not on this CardControl. Nothing
			// here waits for other clients to finish their own display before the master sends the
			// call.
			tarotcardcontrol.photonView.RPC("turn_change_with_trumpcard", PhotonTargets.All);
		}
	}
}
