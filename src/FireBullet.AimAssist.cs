/*
 * Each frame, turns maincamera1 toward a close target while pistol_run_firing equals 1, and
 * records in dis_fire whether that happened. Update runs two else-if chains: the first over the c,
 * m and policmanR candidates, the second over the candidates ending in w. Within a chain, only the
 * first candidate that IsVisibleFrom accepts against playercamera is examined. It aims only when
 * its other transform exists and lies under 20 units from this object, and the final look point is
 * the matching redtarget or buletarget position moved to this object's height. dis_fire is a
 * field, so the previous frame's value feeds into how the two chains' results are combined.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class FireBullet : MonoBehaviour {


	/// <summary>
	/// Unity calls Update once per frame on an active, enabled MonoBehaviour, so visibility, range
	/// and the flag are rechecked every frame. This method does not reset the camera's rotation on
	/// frames where nothing aims.
	/// </summary>
	private void Update() {



			
		// The flag starts at 0 here, so that dis_fire tells after the first chain whether it aimed.
		int kept = dis_fire;
		dis_fire = 0;
		// The chain order is the priority order: c1, c2, c5, c3, c4, m1 to m4, policmanR, c6 to
		// c30, policmanR1 to policmanR3, then m21 to m61. Once one IsVisibleFrom call returns
		// true, no later candidate is tested this frame, even when that branch then fails the
		// range or firing test.
		if (IsVisibleFrom(c1, playercamera))
		{
			// Unity's bool conversion of other1 is false for a null or destroyed object, so the
			// branch is skipped instead of reading a position from a missing transform. A missing
			// other1 still blocks the later candidates, because c1 was the visible one.
			if (other1)
			{
				// Distance runs from other1 to this object's transform, not to the camera or to
				// the aim target. For example, other1 at (0,0,15) with this object at the origin
				// gives 15, which passes the next test.
				float dist = Vector3.Distance(other1.position, transform.position);
				// The bound is strict, so a target at exactly 20 units is not aimed at. The same
				// 20 is repeated in every branch of both chains and has to be changed in each of
				// them.
				if (dist < 20)
				{
					// Logged on every frame that the c1 candidate is in range, whether or not the
					// pistol is firing, because it sits before the firing test.
					Debug.Log("enter distance");
					{
							// c1 and c2 test firing in a nested block under the range test; from
							// c5 on, both tests are joined with &&, which gives the same result.
							if (pistol_run_firing == 1) {
								// LookAt replaces the whole rotation, so this turn toward
								// redtarget_czn1, including its height, is superseded by the
								// second LookAt a few lines down whenever that one runs.
								maincamera1.transform.LookAt(redtarget_czn1.transform);
							if (maincamera1) {
								// tPos is a copy because Vector3 is a struct, so changing its y
								// does not move redtarget_czn1.
								var tPos = redtarget_czn1.transform.position;
								// The look point takes this object's height, not the camera's. A
								// target at (5,3,8) with this object at y=1 gives (5,1,8), so a
								// camera above y=1 tilts down toward it.
								tPos.y = transform.position.y;
								// After this call, the camera's forward axis points from the
								// camera's own position to tPos; the camera's position is not
								// changed.
								maincamera1.transform.LookAt(tPos);
							}

								// A 1 from this chain becomes firstAim, and the second chain
								// writes only 1 or firstAim. The method therefore ends with
								// dis_fire at 1 whatever the w candidates do.
								dis_fire = 1;
							}
					}

				}
			}



		} else if (IsVisibleFrom(c2, playercamera))
		{
			// Reached only when c1 is not visible; the c2 branch repeats c1's steps without the
			// log message.
			if (other2)
			{
				float dist = Vector3.Distance(other2.position, transform.position);
				if (dist < 20)
				{
					
					// When this firing test fails, dis_fire stays at the 0 set before the chain,
					// and c5 and the later candidates are not tested.
					if (pistol_run_firing == 1)
					{
						maincamera1.transform.LookAt(redtarget_czn2.transform);
						if (maincamera1) {
							var tPos = redtarget_czn2.transform.position;
							tPos.y = transform.position.y;
							maincamera1.transform.LookAt(tPos);
						}
						dis_fire = 1;
					}
				}
			}



		} else if (IsVisibleFrom(c5, playercamera))
		{
			{
				// c5 is tested before c3 and c4, so when c5 and c3 are both visible, c5's range
				// and firing decide the outcome and c3 is ignored.
				if (other5)
				{
					float dist = Vector3.Distance(other5.position, transform.position);
					if (dist < 20 && pistol_run_firing == 1)
					{
						
						maincamera1.transform.LookAt(redtarget_czn5.transform);
						if (maincamera1) {
							var tPos = redtarget_czn5.transform.position;
							tPos.y = transform.position.y;
							maincamera1.transform.LookAt(tPos);
						}
						dis_fire = 1;
					}

				}



			}
		}
		else if (IsVisibleFrom(c3, playercamera))
		{
			{
				// Worked case of one candidate blocking another: c3 visible at 30 units and c4
				// visible at 5 units. The c3 branch is chosen and fails dist < 20, and c4 is never
				// tested, so this chain does not aim this frame.
				if (other3)
				{
					float dist = Vector3.Distance(other3.position, transform.position);
					if (dist < 20 && pistol_run_firing == 1)
					{
						
						maincamera1.transform.LookAt(redtarget_czn3.transform);
						if (maincamera1) {
							var tPos = redtarget_czn3.transform.position;
							tPos.y = transform.position.y;
							maincamera1.transform.LookAt(tPos);
						}
						dis_fire = 1;
					}

				}



			}
		}

		else if (IsVisibleFrom(c4, playercamera))
		{
			{
				// c4 closes the first group of c entries. The chain then moves to m1 to m4 and
				// policmanR before resuming at c6, so those entries outrank c6 to c30.
				if (other4)
				{
					float dist = Vector3.Distance(other4.position, transform.position);
					if (dist < 20 && pistol_run_firing == 1)
					{
						maincamera1.transform.LookAt(redtarget_czn4.transform);
						if (maincamera1) {
							var tPos = redtarget_czn4.transform.position;
							tPos.y = transform.position.y;
							maincamera1.transform.LookAt(tPos);
						}
						dis_fire = 1;
					}

				}
					



			}
	
			}
		else if (IsVisibleFrom(m1, playercamera))
			{
				// The m branches measure distance with the otherm transform but aim at a
				// buletarget object, so the range test and the look point can refer to different
				// positions.
				if (otherm1)
				{
				float dist = Vector3.Distance(otherm1.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
						maincamera1.transform.LookAt(buletarget_mafia1.transform);
						if (maincamera1) {
								var tPos = buletarget_mafia1.transform.position;
								tPos.y = transform.position.y;
								maincamera1.transform.LookAt(tPos);
						}
						dis_fire = 1;
				}

			}
			



		}

	else if (IsVisibleFrom(m2, playercamera))
		{
			if (otherm2)
			{
				float dist = Vector3.Distance(otherm2.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(buletarget_mafia2.transform);
					if (maincamera1) {
						var tPos = buletarget_mafia2.transform .position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}

		}
		else if (IsVisibleFrom(m3, playercamera))
			{
			if (otherm3)
			{
				float dist = Vector3.Distance(otherm3.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					
					maincamera1.transform.LookAt(buletarget_mafia3.transform);
					if (maincamera1) {
						var tPos = buletarget_mafia3.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}



		}


		else if (IsVisibleFrom(m4, playercamera))
			{
			if (otherm4)
			{
				float dist = Vector3.Distance(otherm4.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{

					maincamera1.transform.LookAt(buletarget_mafia4.transform);
					if (maincamera1) {
						var tPos = buletarget_mafia4.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}


		}

		else if (IsVisibleFrom(policmanR, playercamera))
		{
			// policmanR measures distance with otherpolicmanR and aims at redtarget_policeman. It
			// sits between m4 and c6 in the priority order.
			if (otherpolicmanR)
			{
				float dist = Vector3.Distance(otherpolicmanR.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{

					maincamera1.transform.LookAt(redtarget_policeman.transform);
					if (maincamera1) {
						var tPos = redtarget_policeman.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}


		}

		else if (IsVisibleFrom(c6, playercamera))

			{
			// c6 to c30 follow one pattern, with matching numbers across the three fields. Adding
			// a candidate means adding the IsVisibleFrom argument, the other transform and the aim
			// target together, and its place in the chain sets its priority.
			if (other6)
			{
				float dist = Vector3.Distance(other6.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn6.transform);
					if (maincamera1) {
						var tPos = redtarget_czn6.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}
		else if (IsVisibleFrom(c7, playercamera))
		{
			if (other7)
			{
				float dist = Vector3.Distance(other7.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{

					maincamera1.transform.LookAt(redtarget_czn7.transform);
					if (maincamera1) {
						var tPos = redtarget_czn7.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}
		else if (IsVisibleFrom(c8, playercamera))
		{
			if (other8)
			{
				float dist = Vector3.Distance(other8.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					
					maincamera1.transform.LookAt(redtarget_czn8.transform);
					if (maincamera1) {
						var tPos = redtarget_czn8.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}

		else if (IsVisibleFrom(c9, playercamera))
		{
			if (other9)
			{
				float dist = Vector3.Distance(other9.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					
					maincamera1.transform.LookAt(redtarget_czn9.transform);
					if (maincamera1) {
						var tPos = redtarget_czn9.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}

		else if (IsVisibleFrom(c10, playercamera))
		{
			if (other10)
			{
				float dist = Vector3.Distance(other10.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					
					maincamera1.transform.LookAt(redtarget_czn10.transform);
					if (maincamera1) {
						var tPos = redtarget_czn10.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}

		else if (IsVisibleFrom(c11, playercamera))
		{
			if (other11)
			{
				float dist = Vector3.Distance(other11.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn11.transform);
					if (maincamera1) {
						var tPos = redtarget_czn11.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}
		else if (IsVisibleFrom(c12, playercamera))
		{
			if (other12)
			{
				float dist = Vector3.Distance(other12.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn12.transform);
					if (maincamera1) {
						var tPos = redtarget_czn12.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					// dis_fire is set to 1 outside the maincamera1 check, so the flag records the
					// aim even on a frame where that check fails.
					dis_fire = 1;
				}
				
			}
		}

		else if (IsVisibleFrom(c13, playercamera))
		{
			if (other13)
			{
				float dist = Vector3.Distance(other13.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn13.transform);
					if (maincamera1) {
						var tPos = redtarget_czn13.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}
		else if (IsVisibleFrom(c14, playercamera))


		{
			// A candidate that is visible but whose other transform is missing ends the chain
			// without aiming, the same as one that is out of range.
			if (other14)
			{
				float dist = Vector3.Distance(other14.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn14.transform);
					if (maincamera1) {
						var tPos = redtarget_czn14.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}

		else if (IsVisibleFrom(c15, playercamera))
		{
			if (other15)
			{
				float dist = Vector3.Distance(other15.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn15.transform);
					if (maincamera1) {
						var tPos = redtarget_czn15.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}

		else if (IsVisibleFrom(c16, playercamera))
		{
			if (other16)
			{
				float dist = Vector3.Distance(other16.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn16.transform);
					if (maincamera1) {
						var tPos = redtarget_czn16.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}
		else if (IsVisibleFrom(c17, playercamera))
		{
			if (other17)
			{
				float dist = Vector3.Distance(other17.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn17.transform);
					if (maincamera1) {
						var tPos = redtarget_czn17.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}
		else if (IsVisibleFrom(c18, playercamera))
		{
			if (other18)
			{
				float dist = Vector3.Distance(other18.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn18.transform);
					if (maincamera1) {
						// This fixed message is logged on every frame that the flattened aim runs
						// for c18, inside the maincamera1 check.
						Debug.Log("citizensffjspf");
					var tPos = redtarget_czn18.transform.position;
					tPos.y = transform.position.y;
					maincamera1.transform.LookAt(tPos);
				}
					dis_fire = 1;
				}

			}


		}
		else if (IsVisibleFrom(c19, playercamera))
		{
			if (other19)
			{
				float dist = Vector3.Distance(other19.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn19.transform);
					if (maincamera1) {
						var tPos = redtarget_czn19.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}
		else if (IsVisibleFrom(c20, playercamera))
		{
			if (other20)
			{
				float dist = Vector3.Distance(other20.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn20.transform);
					if (maincamera1) {
						var tPos = redtarget_czn20.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}
			

			}
		}
		else if (IsVisibleFrom(c21, playercamera))

		{
			if (other21)
			{
				float dist = Vector3.Distance(other21.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn21.transform);
					if (maincamera1) {
						var tPos = redtarget_czn21.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}
				

			}
		}
		else if (IsVisibleFrom(c22, playercamera))
		{
			if (other22)
			{
				float dist = Vector3.Distance(other22.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn22.transform);
					if (maincamera1) {
						var tPos = redtarget_czn22.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}
				

			}
		}
		else if (IsVisibleFrom(c23, playercamera))
		{
			if (other23)
			{
				float dist = Vector3.Distance(other23.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					// Target positions are read on the frame they are used, so a moving target is
					// followed from frame to frame while the visibility, range and firing
					// conditions hold.
					maincamera1.transform.LookAt(redtarget_czn23.transform);
					if (maincamera1) {
						var tPos = redtarget_czn23.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}
				

			}
		}
		else if (IsVisibleFrom(c24, playercamera))
		{
			if (other24)
			{
				float dist = Vector3.Distance(other24.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn24.transform);
					if (maincamera1) {
						var tPos = redtarget_czn24.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}
			

			}
		}
		else if (IsVisibleFrom(c25, playercamera))
		{
			if (other25) {
				float dist = Vector3.Distance(other25.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn25.transform);
					if (maincamera1) {
						var tPos = redtarget_czn25.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}
				
				
				}
			}
		else if (IsVisibleFrom(c26, playercamera))
		{
			if (other26)
			{
				float dist = Vector3.Distance(other26.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn26.transform);
					if (maincamera1) {
						var tPos = redtarget_czn26.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
				
	}
		else if (IsVisibleFrom(c27, playercamera)) {
			if (other27)
			{
				float dist = Vector3.Distance(other27.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn27.transform);
					if (maincamera1) {
						var tPos = redtarget_czn27.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}
				

			}
		}
		else if (IsVisibleFrom(c28, playercamera))


		{
			if (other28)
			{
				float dist = Vector3.Distance(other28.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn28.transform);
					if (maincamera1) {
						var tPos = redtarget_czn28.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}
				

			}
		}

		else if (IsVisibleFrom(c29, playercamera))
		{
			if (other29)
			{
				float dist = Vector3.Distance(other29.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn29.transform);
					if (maincamera1) {
						var tPos = redtarget_czn29.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}
				

			}
		}

		else if (IsVisibleFrom(c30, playercamera))

		{
			if (other30) {
				float dist = Vector3.Distance(other30.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn30.transform);
					if (maincamera1) {
						var tPos = redtarget_czn30.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}
		
				}
			}

		else if (IsVisibleFrom(policmanR1, playercamera))
		{
			// policmanR1 to policmanR3 come after c30, so a visible c entry from c6 to c30 takes
			// priority over them.
			if (otherpolicmanR1)
			{
				float dist = Vector3.Distance(otherpolicmanR1.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_policeman1.transform);
					if (maincamera1) {
						var tPos = redtarget_policeman1.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}
				

			}
		}

		else if (IsVisibleFrom(policmanR2, playercamera))
		{
			if (otherpolicmanR2)
			{
				float dist = Vector3.Distance(otherpolicmanR2.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_policeman2.transform);
					if (maincamera1) {
						var tPos = redtarget_policeman2.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}
				

			}
		}


		else if (IsVisibleFrom(policmanR3, playercamera))
		{
			if (otherpolicmanR3)
			{
				float dist = Vector3.Distance(otherpolicmanR3.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_policeman3.transform);
					if (maincamera1) {
						var tPos = redtarget_policeman3.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}
				

			}
		}

		else if (IsVisibleFrom(m21, playercamera))
		{
			// m21 to m61 are the last five candidates of the first chain and follow the m pattern:
			// distance from the otherm transform, look point from the buletarget object.
			if (otherm21)
			{
				float dist = Vector3.Distance(otherm21.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(buletarget_mafia21.transform);
					if (maincamera1) {
						var tPos = buletarget_mafia21.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}
				

			}


		}

		else if (IsVisibleFrom(m31, playercamera))
		{
			if (otherm31)
			{
				float dist = Vector3.Distance(otherm31.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(buletarget_mafia31.transform);
					if (maincamera1) {
						var tPos = buletarget_mafia31.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}
				

			}


		}
		else if (IsVisibleFrom(m41, playercamera))
		{
			if (otherm41)
			{
				float dist = Vector3.Distance(otherm41.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(buletarget_mafia41.transform);
					if (maincamera1) {
						var tPos = buletarget_mafia41.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}
				

			}


		}
		else if (IsVisibleFrom(m51, playercamera))
		{
			if (otherm51)
			{
				float dist = Vector3.Distance(otherm51.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(buletarget_mafia51.transform);
					if (maincamera1) {
						var tPos = buletarget_mafia51.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}


			}}

		else if (IsVisibleFrom(m61, playercamera)) {
			if (otherm61) {
				float dist = Vector3.Distance(otherm61.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(buletarget_mafia61.transform);
					if (maincamera1) {
						var tPos = buletarget_mafia61.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					// m61 is the last candidate of the first chain. When none of the candidates
					// above is visible, the chain does nothing and dis_fire is still the 0 set
					// before it.
					dis_fire = 1;
				}


			}
				
		}




		// Without an aim of the first chain, the flag takes back its value from before it.
		int firstAim = dis_fire;
		// Example: the previous frame ended with 1 and nothing in the first chain aims this frame,
		// so dis_fire returns to 1 before the second chain runs.
		if (firstAim == 0) dis_fire = kept;

		// The second chain runs whether or not the first one aimed. When both aim on one frame,
		// this chain's LookAt runs later, so the camera ends up facing the w target.
		if (IsVisibleFrom(c1w, playercamera))
		{
			// Trace: the previous frame ended with 1, c1 is visible at 25 units, and c1w is
			// visible at 10 units while pistol_run_firing is 0. firstAim is 0, dis_fire is
			// restored to 1, the c1w branch fails the firing test, and the method ends with 1.
			if (other1w)
			{
				float dist = Vector3.Distance(other1w.position, transform.position);
				if (dist < 20)
				{
					// Logged on every frame that c1w is in range, before and independent of the
					// firing test, as in the c1 branch.
					Debug.Log("enter distance");
					{
						if (pistol_run_firing == 1)
						{
							maincamera1.transform.LookAt(redtarget_czn1w.transform);
							if (maincamera1) {
								var tPos = redtarget_czn1w.transform.position;
								tPos.y = transform.position.y;
								maincamera1.transform.LookAt(tPos);
							}

							dis_fire = 1;
						}
					}

				}
			}



		}
		else if (IsVisibleFrom(c2w, playercamera))
		{
			if (other2w)
			{
				float dist = Vector3.Distance(other2w.position, transform.position);
				if (dist < 20)
				{

					if (pistol_run_firing == 1)
					{
						maincamera1.transform.LookAt(redtarget_czn2w.transform);
						if (maincamera1) {
							var tPos = redtarget_czn2w.transform.position;
							tPos.y = transform.position.y;
							maincamera1.transform.LookAt(tPos);
						}
						dis_fire = 1;
					}
				}
			}



		}
		else if (IsVisibleFrom(c5w, playercamera))
		{
			{
				// The w chain keeps the first chain's order for c1w, c2w, c5w, c3w and c4w, but it
				// has no m or policeman candidates and ends at c20w.
				if (other5w)
				{
					float dist = Vector3.Distance(other5w.position, transform.position);
					if (dist < 20 && pistol_run_firing == 1)
					{

						maincamera1.transform.LookAt(redtarget_czn5w.transform);
						if (maincamera1) {
							var tPos = redtarget_czn5w.transform.position;
							tPos.y = transform.position.y;
							maincamera1.transform.LookAt(tPos);
						}
						dis_fire = 1;
					}

				}



			}
		}
		else if (IsVisibleFrom(c3w, playercamera))
		{
			{
				if (other3w)
				{
					float dist = Vector3.Distance(other3w.position, transform.position);
					if (dist < 20 && pistol_run_firing == 1)
					{

						maincamera1.transform.LookAt(redtarget_czn3w.transform);
						if (maincamera1) {
							var tPos = redtarget_czn3w.transform.position;
							tPos.y = transform.position.y;
							maincamera1.transform.LookAt(tPos);
						}
						dis_fire = 1;
					}

				}



			}
		}

		else if (IsVisibleFrom(c4w, playercamera))
		{
			{
				if (other4w)
				{
					float dist = Vector3.Distance(other4w.position, transform.position);
					if (dist < 20 && pistol_run_firing == 1)
					{
						maincamera1.transform.LookAt(redtarget_czn4w.transform);
						if (maincamera1) {
							var tPos = redtarget_czn4w.transform.position;
							tPos.y = transform.position.y;
							maincamera1.transform.LookAt(tPos);
						}
						dis_fire = 1;
					}

				}




			}

		}

		else if (IsVisibleFrom(c6w, playercamera))

		{
			if (other6w)
			{
				float dist = Vector3.Distance(other6w.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn6w.transform);
					if (maincamera1) {
						var tPos = redtarget_czn6w.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}
		else if (IsVisibleFrom(c7w, playercamera))
		{
			if (other7w)
			{
				float dist = Vector3.Distance(other7w.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{

					maincamera1.transform.LookAt(redtarget_czn7w.transform);
					if (maincamera1) {
						var tPos = redtarget_czn7w.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}
		else if (IsVisibleFrom(c8w, playercamera))
		{
			if (other8w)
			{
				float dist = Vector3.Distance(other8w.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{

					maincamera1.transform.LookAt(redtarget_czn8w.transform);
					if (maincamera1) {
						var tPos = redtarget_czn8w.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}

		else if (IsVisibleFrom(c9w, playercamera))
		{
			if (other9w)
			{
				float dist = Vector3.Distance(other9w.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{

					maincamera1.transform.LookAt(redtarget_czn9w.transform);
					if (maincamera1) {
						var tPos = redtarget_czn9w.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}

		else if (IsVisibleFrom(c10w, playercamera))
		{
			if (other10w)
			{
				float dist = Vector3.Distance(other10w.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{

					maincamera1.transform.LookAt(redtarget_czn10w.transform);
					if (maincamera1) {
						var tPos = redtarget_czn10w.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}

		else if (IsVisibleFrom(c11w, playercamera))
		{
			if (other11w)
			{
				float dist = Vector3.Distance(other11w.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn11w.transform);
					if (maincamera1) {
						var tPos = redtarget_czn11w.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}
		else if (IsVisibleFrom(c12w, playercamera))
		{
			// A w candidate that is visible but does not aim stops this chain, so later w
			// candidates cannot aim on that frame.
			if (other12w)
			{
				float dist = Vector3.Distance(other12w.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn12w.transform);
					if (maincamera1) {
						var tPos = redtarget_czn12w.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}

		else if (IsVisibleFrom(c13w, playercamera))
		{
			if (other13w)
			{
				float dist = Vector3.Distance(other13w.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn13w.transform);
					if (maincamera1) {
						var tPos = redtarget_czn13w.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}
		else if (IsVisibleFrom(c14w, playercamera))


		{
			if (other14w)
			{
				float dist = Vector3.Distance(other14w.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn14w.transform);
					if (maincamera1) {
						var tPos = redtarget_czn14w.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}

		else if (IsVisibleFrom(c15w, playercamera))
		{
			if (other15w)
			{
				float dist = Vector3.Distance(other15w.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn15w.transform);
					if (maincamera1) {
						var tPos = redtarget_czn15w.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}

		else if (IsVisibleFrom(c16w, playercamera))
		{
			if (other16w)
			{
				float dist = Vector3.Distance(other16w.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn16w.transform);
					if (maincamera1) {
						var tPos = redtarget_czn16w.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}
		else if (IsVisibleFrom(c17w, playercamera))
		{
			if (other17w)
			{
				float dist = Vector3.Distance(other17w.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn17w.transform);
					if (maincamera1) {
						var tPos = redtarget_czn17w.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}
		else if (IsVisibleFrom(c18w, playercamera))
		{
			if (other18w)
			{
				float dist = Vector3.Distance(other18w.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn18w.transform);
					if (maincamera1) {
						// As in the c18 branch, this fixed message is logged whenever the
						// flattened aim runs for c18w.
						Debug.Log("citizensffjspf");
						var tPos = redtarget_czn18w.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}


		}
		else if (IsVisibleFrom(c19w, playercamera))
		{
			if (other19w)
			{
				float dist = Vector3.Distance(other19w.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn19w.transform);
					if (maincamera1) {
						var tPos = redtarget_czn19w.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					dis_fire = 1;
				}

			}
		}
		else if (IsVisibleFrom(c20w, playercamera))
		{
			// c20w is the last w candidate; when it and every earlier w candidate fail
			// IsVisibleFrom, the else below runs. Trace with no candidate visible in either chain:
			// firstAim is 0, dis_fire is briefly restored to kept, and the else then sets it to 0.
			if (other20w)
			{
				float dist = Vector3.Distance(other20w.position, transform.position);
				if (dist < 20 && pistol_run_firing == 1)
				{
					maincamera1.transform.LookAt(redtarget_czn20w.transform);
					if (maincamera1) {
						var tPos = redtarget_czn20w.transform.position;
						tPos.y = transform.position.y;
						maincamera1.transform.LookAt(tPos);
					}
					// Any aim in this chain sets 1, even when firstAim was 0 and the restored kept
					// value was also 0.
					dis_fire = 1;
				}


			}
		}

		else
		{
			// dis_fire is cleared only when none of the w targets is visible and the first chain
			// did not aim this frame. A visible w target that is out of range, or a player not
			// firing, does not clear the flag. In that case dis_fire keeps whatever value it had.
			dis_fire = firstAim;
		}

	}

	}
