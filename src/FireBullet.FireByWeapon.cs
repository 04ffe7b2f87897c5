/*
 * Fires one shot of the weapon chosen by the integer saved under the PlayerPrefs key "gun": 0
 * pistol, 1 AK47, 2 RPG, 3 machine gun and 4 shotgun, while any other value does nothing. The
 * shared FIRETIME flag gates every branch: a shot runs only while it is 0, and each branch sets it
 * to 1, so other code must reset it before the next shot. Each branch starts BulletDelay with its
 * own length, swaps the visible weapon model, and starts its sound, projectile call or firing
 * coroutine. The pistol, AK47 and RPG branches also run nine independent visibility chains that
 * switch off buletarget markers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class FireBullet : MonoBehaviour
{
	//发射子弹的函数
	public void bulletfire()
	{	
		// PlayerPrefs.GetInt returns 0 when "gun" has never been saved, so without a stored choice
		// the pistol branch runs. Each else-if below reads the key again, so with "gun" at 4 it is
		// read five times before the shotgun branch is reached.
		if (PlayerPrefs.GetInt ("gun") == 0) {
			// FIRETIME is shared by all five weapons. This method only ever sets it to 1, so after
			// any accepted shot, every later call skips everything inside its FIRETIME test, sound
			// and animation included, until other code puts it back to 0.
			if (FIRETIME == 0) {//判断开火延迟是否一秒，保证不是一个点击发射多枪
				
				//发射子弹
				joy.SetActive (false); 
				// The pistol passes 1.0 to BulletDelay. The other weapons pass 0.5 (AK47), 2
				// (RPG), 0.2 (machine gun) and 2.5 (shotgun).
				StartCoroutine (BulletDelay (1.0f));
				// The sound object is looked up by name on each shot. GameObject.Find only
				// searches active objects, so an active GameObject named ForSound with a BGSound
				// component must be in the scene whenever this branch, the RPG branch or the
				// shotgun branch fires.
				GameObject obj = GameObject.Find ("ForSound");
				BGSound bg = obj.GetComponent<BGSound> ();
				bg.PistolPlay ();
				// BuletFire is a different method from this one. Here it runs once per accepted
				// pistol shot, after the pistol sound has started and before the model and
				// animation change.
				BuletFire();
				
				//开关子弹枪模型显示
				pistol.SetActive (true);
				// CrossFade blends the player's Animation from its current clip into sam_pistol
				// over Unity's default fade length instead of cutting straight to it.
				player.GetComponent <Animation> ().CrossFade ("sam_pistol");
				//发射物体可见性判断，从而判断动画该如何转换。
				if (IsVisibleFrom (c1, playercamera)) {
				    buletarget_czn1.enabled=false;
				}else if (IsVisibleFrom (c2, playercamera)) {
				    buletarget_czn2.enabled=false;
				}else if (IsVisibleFrom (c3, playercamera)) {
				    buletarget_czn3.enabled=false;
				}else if (IsVisibleFrom (c4, playercamera)) {
					buletarget_czn4.enabled=false;
				}else if (IsVisibleFrom (c5, playercamera)) {
				    buletarget_czn5.enabled=false;
				}
				// A new if starts a separate chain, so its outcome does not depend on c1 to c5.
				// With c3 and c7 both visible, buletarget_czn3 and buletarget_czn7 are both
				// switched off by this one shot.
				if (IsVisibleFrom (c6, playercamera)) {
					buletarget_czn6.enabled=false;
				}else if (IsVisibleFrom (c7, playercamera)) {
				    buletarget_czn7.enabled=false;
				}else if (IsVisibleFrom (c8, playercamera)) {
				    buletarget_czn8.enabled=false;
				}else if (IsVisibleFrom (c9, playercamera)) {
					buletarget_czn9.enabled=false;
				}else if (IsVisibleFrom (c10, playercamera)) {
				    buletarget_czn10.enabled=false;
				}
				// This branch has nine independent chains, so one shot disables at most nine
				// markers, one from each chain.
				if (IsVisibleFrom (c11, playercamera)) {
				    buletarget_czn11.enabled=false;
				}else if (IsVisibleFrom (c12, playercamera)) {
				    buletarget_czn12.enabled=false;
				}else if (IsVisibleFrom (c13, playercamera)) {
				    buletarget_czn13.enabled=false;
				}else if (IsVisibleFrom (c14, playercamera)) {
					buletarget_czn14.enabled=false;
				}else if (IsVisibleFrom (c15, playercamera)) {
				    buletarget_czn15.enabled=false;
				 }
				// This chain runs through ten characters, c16 to c25, so c25 loses its marker only
				// on a shot where c16 to c24 are all not visible to playercamera.
				if (IsVisibleFrom(c16, playercamera)) {
				    buletarget_czn16.enabled=false;
                }else if (IsVisibleFrom(c17, playercamera)) {
				    buletarget_czn17.enabled = false;
                }else if (IsVisibleFrom(c18, playercamera)) {
				    buletarget_czn18.enabled = false;
                }else if (IsVisibleFrom(c19, playercamera)) {
				    buletarget_czn19.enabled = false;
                }else if (IsVisibleFrom(c20, playercamera)) {
				    buletarget_czn20.enabled = false;
                }else if (IsVisibleFrom(c21, playercamera)) {
				    buletarget_czn21.enabled = false;
                }else if (IsVisibleFrom(c22, playercamera)) {
				    buletarget_czn22.enabled = false;
                }else if (IsVisibleFrom(c23, playercamera)) {
				    buletarget_czn23.enabled = false;
                }else if (IsVisibleFrom(c24, playercamera)) {
				    buletarget_czn24.enabled = false;
                }else if (IsVisibleFrom(c25, playercamera)) {
   				    buletarget_czn25.enabled = false;
                }
				// This chain covers c26 to c30, then the mafia and police characters. Only one of
				// these is switched off per shot.
				if (IsVisibleFrom(c26, playercamera)) {
				    buletarget_czn26.enabled = false;
                }else if (IsVisibleFrom(c27, playercamera)) {
				    buletarget_czn27.enabled = false;
                }else if (IsVisibleFrom(c28, playercamera)) {
				    buletarget_czn28.enabled = false;
                }else if (IsVisibleFrom(c29, playercamera)) {
				    buletarget_czn29.enabled = false;
                }else if (IsVisibleFrom(c30, playercamera)) {
				    buletarget_czn30.enabled = false;
				}else if (IsVisibleFrom(m1, playercamera)) {
				    buletarget_mafia1.enabled = false;
                }else if (IsVisibleFrom(m2, playercamera)) {
				    buletarget_mafia2.enabled = false;
                }else if (IsVisibleFrom(m3, playercamera)) {
				    buletarget_mafia3.enabled = false;
                }else if (IsVisibleFrom(m4, playercamera)) {
				    buletarget_mafia4.enabled = false;
				}else if (IsVisibleFrom(m21, playercamera)) {
				    buletarget_mafia21.enabled = false;
                }else if (IsVisibleFrom(m31, playercamera)) {
				    buletarget_mafia31.enabled = false;
                }else if (IsVisibleFrom(m41, playercamera)) {
				    buletarget_mafia41.enabled = false;
                }else if (IsVisibleFrom(m51, playercamera)) {
				    buletarget_mafia51.enabled = false;
                }else if (IsVisibleFrom(m61, playercamera)) {
				    buletarget_mafia61.enabled = false;
				}else if (IsVisibleFrom(policmanR, playercamera)) {//塞防的警察在马路的最右面
				    buletarget_policeman.enabled = false;
                }else if (IsVisibleFrom(policmanR1, playercamera)) {//塞防的警察在马路的右边
				    buletarget_policeman1.enabled = false;
                }else if (IsVisibleFrom(policmanR2, playercamera)) {//塞防的警察在马路的左边
				    buletarget_policeman2.enabled = false;
                }else if (IsVisibleFrom(policmanR3, playercamera)) {
				    // policmanR3 is the last of 18 entries in this chain. Its marker is switched
				    // off only on a shot where none of c26 to c30, the nine mafia entries or the
				    // three other police entries is visible.
				    buletarget_policeman3.enabled = false;
				}
				// c1w to c20w are split into four chains of five, so up to four of them can lose a
				// marker in one shot.
				if (IsVisibleFrom(c1w, playercamera)) {
				    buletarget_czn1w.enabled = false;
                }else if (IsVisibleFrom(c2w, playercamera)) {
				    buletarget_czn2w.enabled = false;
                }else if (IsVisibleFrom(c3w, playercamera)) {
				    buletarget_czn3w.enabled = false;
                }else if (IsVisibleFrom(c4w, playercamera)) {
				    buletarget_czn4w.enabled = false;
                }else if (IsVisibleFrom(c5w, playercamera)) {
   				    buletarget_czn5w.enabled = false;
                }
				// The "w" characters sit in their own chains of five, each checked regardless of
				// the chains before.
				if (IsVisibleFrom(c6w, playercamera)) {
				    buletarget_czn6w.enabled = false;
                }else if (IsVisibleFrom(c7w, playercamera)) {
				    buletarget_czn7w.enabled = false;
                }else if (IsVisibleFrom(c8w, playercamera)) {
				    buletarget_czn8w.enabled = false;
                }else if (IsVisibleFrom(c9w, playercamera)) {
				    buletarget_czn9w.enabled = false;
                }else if (IsVisibleFrom(c10w, playercamera)) {
				    buletarget_czn10w.enabled = false;
				}
				if (IsVisibleFrom(c11w, playercamera)) {
				    buletarget_czn11w.enabled = false;
                }else if (IsVisibleFrom(c12w, playercamera)) {
				    buletarget_czn12w.enabled = false;
                }else if (IsVisibleFrom(c13w, playercamera)) {
				    buletarget_czn13w.enabled = false;
                }else if (IsVisibleFrom(c14w, playercamera)) {
				    buletarget_czn14w.enabled = false;
                }else if (IsVisibleFrom(c15w, playercamera)) {
   				    buletarget_czn15w.enabled = false;
                 }
				// c16w to c20w is the ninth and last chain of the pistol branch.
				if (IsVisibleFrom(c16w, playercamera)) {
				    buletarget_czn16w.enabled = false;
                }else if (IsVisibleFrom(c17w, playercamera)) {
					buletarget_czn17w.enabled = false;
                }else if (IsVisibleFrom(c18w, playercamera)) {
				    buletarget_czn18w.enabled = false;
                }else if (IsVisibleFrom(c19w, playercamera)) {
				    buletarget_czn19w.enabled = false;
                }else if (IsVisibleFrom(c20w, playercamera)) {
   				    buletarget_czn20w.enabled = false;                          
                }

				


				//用于判断走路射击还是站立射击
				pistol_run_firing = 1;

				//防止过火
				FIRETIME = 1;

			}
		}
		//如果开启ak47
		else if (PlayerPrefs.GetInt ("gun") == 1) {
			//如果延迟满足
			if (FIRETIME == 0) {
				//开启发射线程
				StartCoroutine (BulletDelay (0.5f));
				// Only ak47, pistol and RPG have their active state set here. shotgun and
				// machinegun keep whatever state they had before this call.
				ak47.SetActive (true);
				pistol.SetActive (false);
				RPG.SetActive (false);
				// Passing the name as a string lets StopCoroutine("Ak47Fire") end it later. Unlike
				// the pistol and RPG branches, this branch makes no sound, projectile or animation
				// call of its own.
				StartCoroutine("Ak47Fire");
				// This method only sets ak47_run_firing to 1, just as it does pistol_run_firing
				// and rpg_run_firing in their branches. None of the three flags is cleared here.
				ak47_run_firing = 1;
                //发射物体可见性判断，从而判断动画该如何转换。
                if (IsVisibleFrom (c1, playercamera)) {
                    // These nine chains match the pistol branch entry for entry and in the same
                    // order, so the same visible characters lose the same markers whichever of the
                    // three weapons fires. A change to one copy needs the same change in the other
                    // two.
                    buletarget_czn1.enabled=false;
                }else if (IsVisibleFrom (c2, playercamera)) {
                    buletarget_czn2.enabled=false;
                }else if (IsVisibleFrom (c3, playercamera)) {
                    buletarget_czn3.enabled=false;
                }else if (IsVisibleFrom (c4, playercamera)) {
                    buletarget_czn4.enabled=false;
                }else if (IsVisibleFrom (c5, playercamera)) {
                    buletarget_czn5.enabled=false;
                }
                if (IsVisibleFrom (c6, playercamera)) {
                    buletarget_czn6.enabled=false;
                }else if (IsVisibleFrom (c7, playercamera)) {
                    buletarget_czn7.enabled=false;
                }else if (IsVisibleFrom (c8, playercamera)) {
                    buletarget_czn8.enabled=false;
                }else if (IsVisibleFrom (c9, playercamera)) {
                    buletarget_czn9.enabled=false;
                }else if (IsVisibleFrom (c10, playercamera)) {
                    buletarget_czn10.enabled=false;
                }
                if (IsVisibleFrom (c11, playercamera)) {
                    buletarget_czn11.enabled=false;
                }else if (IsVisibleFrom (c12, playercamera)) {
                    buletarget_czn12.enabled=false;
                }else if (IsVisibleFrom (c13, playercamera)) {
                    buletarget_czn13.enabled=false;
                }else if (IsVisibleFrom (c14, playercamera)) {
                    buletarget_czn14.enabled=false;
                }else if (IsVisibleFrom (c15, playercamera)) {
                    buletarget_czn15.enabled=false;
                 }
                if (IsVisibleFrom(c16, playercamera)) {
                    buletarget_czn16.enabled=false;
                }else if (IsVisibleFrom(c17, playercamera)) {
                    buletarget_czn17.enabled = false;
                }else if (IsVisibleFrom(c18, playercamera)) {
                    buletarget_czn18.enabled = false;
                }else if (IsVisibleFrom(c19, playercamera)) {
                    buletarget_czn19.enabled = false;
                }else if (IsVisibleFrom(c20, playercamera)) {
                    buletarget_czn20.enabled = false;
                }else if (IsVisibleFrom(c21, playercamera)) {
                    buletarget_czn21.enabled = false;
                }else if (IsVisibleFrom(c22, playercamera)) {
                    buletarget_czn22.enabled = false;
                }else if (IsVisibleFrom(c23, playercamera)) {
                    buletarget_czn23.enabled = false;
                }else if (IsVisibleFrom(c24, playercamera)) {
                    buletarget_czn24.enabled = false;
                }else if (IsVisibleFrom(c25, playercamera)) {
                    buletarget_czn25.enabled = false;
                }
                // As in the pistol branch, this chain holds c26 to c30, the nine mafia entries and
                // the four police entries, and it disables at most one of those 18 markers per
                // shot.
                if (IsVisibleFrom(c26, playercamera)) {
                    buletarget_czn26.enabled = false;
                }else if (IsVisibleFrom(c27, playercamera)) {
                    buletarget_czn27.enabled = false;
                }else if (IsVisibleFrom(c28, playercamera)) {
                    buletarget_czn28.enabled = false;
                }else if (IsVisibleFrom(c29, playercamera)) {
                    buletarget_czn29.enabled = false;
                }else if (IsVisibleFrom(c30, playercamera)) {
                    buletarget_czn30.enabled = false;
                }else if (IsVisibleFrom(m1, playercamera)) {
                    buletarget_mafia1.enabled = false;
                }else if (IsVisibleFrom(m2, playercamera)) {
                    buletarget_mafia2.enabled = false;
                }else if (IsVisibleFrom(m3, playercamera)) {
                    buletarget_mafia3.enabled = false;
                }else if (IsVisibleFrom(m4, playercamera)) {
                    buletarget_mafia4.enabled = false;
                }else if (IsVisibleFrom(m21, playercamera)) {
                    buletarget_mafia21.enabled = false;
                }else if (IsVisibleFrom(m31, playercamera)) {
                    buletarget_mafia31.enabled = false;
                }else if (IsVisibleFrom(m41, playercamera)) {
                    buletarget_mafia41.enabled = false;
                }else if (IsVisibleFrom(m51, playercamera)) {
                    buletarget_mafia51.enabled = false;
                }else if (IsVisibleFrom(m61, playercamera)) {
                    buletarget_mafia61.enabled = false;
                }else if (IsVisibleFrom(policmanR, playercamera)) {
                    buletarget_policeman.enabled = false;
                }else if (IsVisibleFrom(policmanR1, playercamera)) {
                    buletarget_policeman1.enabled = false;
                }else if (IsVisibleFrom(policmanR2, playercamera)) {
                    buletarget_policeman2.enabled = false;
                }else if (IsVisibleFrom(policmanR3, playercamera)) {
                    buletarget_policeman3.enabled = false;
                }
                // Here too the c1w to c5w chain stands alone, so one of them can lose a marker in
                // the same shot as a mafia or police character.
                if (IsVisibleFrom(c1w, playercamera)) {
                    buletarget_czn1w.enabled = false;
                }else if (IsVisibleFrom(c2w, playercamera)) {
                    buletarget_czn2w.enabled = false;
                }else if (IsVisibleFrom(c3w, playercamera)) {
                    buletarget_czn3w.enabled = false;
                }else if (IsVisibleFrom(c4w, playercamera)) {
                    buletarget_czn4w.enabled = false;
                }else if (IsVisibleFrom(c5w, playercamera)) {
                    buletarget_czn5w.enabled = false;
                }
                if (IsVisibleFrom(c6w, playercamera)) {
                    buletarget_czn6w.enabled = false;
                }else if (IsVisibleFrom(c7w, playercamera)) {
                    buletarget_czn7w.enabled = false;
                }else if (IsVisibleFrom(c8w, playercamera)) {
                    buletarget_czn8w.enabled = false;
                }else if (IsVisibleFrom(c9w, playercamera)) {
                    buletarget_czn9w.enabled = false;
                }else if (IsVisibleFrom(c10w, playercamera)) {
                    buletarget_czn10w.enabled = false;
                }
                if (IsVisibleFrom(c11w, playercamera)) {
                    buletarget_czn11w.enabled = false;
                }else if (IsVisibleFrom(c12w, playercamera)) {
                    buletarget_czn12w.enabled = false;
                }else if (IsVisibleFrom(c13w, playercamera)) {
                    buletarget_czn13w.enabled = false;
                }else if (IsVisibleFrom(c14w, playercamera)) {
                    buletarget_czn14w.enabled = false;
                }else if (IsVisibleFrom(c15w, playercamera)) {
                    buletarget_czn15w.enabled = false;
                 }
                if (IsVisibleFrom(c16w, playercamera)) {
                    buletarget_czn16w.enabled = false;
                }else if (IsVisibleFrom(c17w, playercamera)) {
                    buletarget_czn17w.enabled = false;
                }else if (IsVisibleFrom(c18w, playercamera)) {
                    buletarget_czn18w.enabled = false;
                }else if (IsVisibleFrom(c19w, playercamera)) {
                    buletarget_czn19w.enabled = false;
                }else if (IsVisibleFrom(c20w, playercamera)) {
                    buletarget_czn20w.enabled = false;
                }
				// FIRETIME is set after the chains here, as in the pistol branch, while the RPG
				// branch sets it before its chains.
				FIRETIME = 1;
			}
		}
		//如果开启rpg
		else if (PlayerPrefs.GetInt ("gun") == 2) {
			// The AK47 and RPG branches never call joy.SetActive. Only the pistol, machine gun and
			// shotgun branches hide joy.
			if (FIRETIME == 0) {
				// The RPG passes 2 seconds, the second longest delay after the shotgun's 2.5.
				StartCoroutine (BulletDelay (2f));
				//音乐
				GameObject obj = GameObject.Find ("ForSound");
				BGSound bg = obj.GetComponent<BGSound> ();
				// RPGPlay is started before LauncherFire, so the sound begins in the same call as
				// the launch.
				bg.RPGPlay ();
				//发射炮弹
				LauncherFire ();
				//打开炮台
				RPG.SetActive (true);
				// The RPG branch hides only pistol and ak47, and leaves shotgun and machinegun as
				// they were.
				pistol.SetActive (false);
				ak47.SetActive (false); 
				//动画切换
				player.GetComponent <Animation> ().CrossFade ("sam_RPG");

				// FIRETIME is set before the visibility chains in this branch, and rpg_run_firing
				// follows. Both are set whether or not any character is visible.
				FIRETIME = 1;
				//判断是否走路射击
				rpg_run_firing = 1; 

                // These are the same nine chains as in the pistol and AK47 branches. Each call is
                // given only a character and playercamera, not anything from LauncherFire.
                if (IsVisibleFrom (c1, playercamera)) {
                    buletarget_czn1.enabled=false;
                }else if (IsVisibleFrom (c2, playercamera)) {
                    buletarget_czn2.enabled=false;
                }else if (IsVisibleFrom (c3, playercamera)) {
                    buletarget_czn3.enabled=false;
                }else if (IsVisibleFrom (c4, playercamera)) {
                    buletarget_czn4.enabled=false;
                }else if (IsVisibleFrom (c5, playercamera)) {
                    buletarget_czn5.enabled=false;
                }
                if (IsVisibleFrom (c6, playercamera)) {
                    buletarget_czn6.enabled=false;
                }else if (IsVisibleFrom (c7, playercamera)) {
                    buletarget_czn7.enabled=false;
                }else if (IsVisibleFrom (c8, playercamera)) {
                    buletarget_czn8.enabled=false;
                }else if (IsVisibleFrom (c9, playercamera)) {
                    buletarget_czn9.enabled=false;
                }else if (IsVisibleFrom (c10, playercamera)) {
                    buletarget_czn10.enabled=false;
                }
                if (IsVisibleFrom (c11, playercamera)) {
                    buletarget_czn11.enabled=false;
                }else if (IsVisibleFrom (c12, playercamera)) {
                    buletarget_czn12.enabled=false;
                }else if (IsVisibleFrom (c13, playercamera)) {
                    buletarget_czn13.enabled=false;
                }else if (IsVisibleFrom (c14, playercamera)) {
                    buletarget_czn14.enabled=false;
                }else if (IsVisibleFrom (c15, playercamera)) {
                    buletarget_czn15.enabled=false;
                 }
                if (IsVisibleFrom(c16, playercamera)) {
                    buletarget_czn16.enabled=false;
                }else if (IsVisibleFrom(c17, playercamera)) {
                    buletarget_czn17.enabled = false;
                }else if (IsVisibleFrom(c18, playercamera)) {
                    buletarget_czn18.enabled = false;
                }else if (IsVisibleFrom(c19, playercamera)) {
                    buletarget_czn19.enabled = false;
                }else if (IsVisibleFrom(c20, playercamera)) {
                    buletarget_czn20.enabled = false;
                }else if (IsVisibleFrom(c21, playercamera)) {
                    buletarget_czn21.enabled = false;
                }else if (IsVisibleFrom(c22, playercamera)) {
                    buletarget_czn22.enabled = false;
                }else if (IsVisibleFrom(c23, playercamera)) {
                    buletarget_czn23.enabled = false;
                }else if (IsVisibleFrom(c24, playercamera)) {
                    buletarget_czn24.enabled = false;
                }else if (IsVisibleFrom(c25, playercamera)) {
                    buletarget_czn25.enabled = false;
                }
                // Here again one chain runs from c26 through the mafia entries to policmanR3, so a
                // visible c26 keeps every mafia and police marker in this chain enabled for this
                // shot.
                if (IsVisibleFrom(c26, playercamera)) {
                    buletarget_czn26.enabled = false;
                }else if (IsVisibleFrom(c27, playercamera)) {
                    buletarget_czn27.enabled = false;
                }else if (IsVisibleFrom(c28, playercamera)) {
                    buletarget_czn28.enabled = false;
                }else if (IsVisibleFrom(c29, playercamera)) {
                    buletarget_czn29.enabled = false;
                }else if (IsVisibleFrom(c30, playercamera)) {
                    buletarget_czn30.enabled = false;
                }else if (IsVisibleFrom(m1, playercamera)) {
                    buletarget_mafia1.enabled = false;
                }else if (IsVisibleFrom(m2, playercamera)) {
                    buletarget_mafia2.enabled = false;
                }else if (IsVisibleFrom(m3, playercamera)) {
                    buletarget_mafia3.enabled = false;
                }else if (IsVisibleFrom(m4, playercamera)) {
                    buletarget_mafia4.enabled = false;
                }else if (IsVisibleFrom(m21, playercamera)) {
                    buletarget_mafia21.enabled = false;
                }else if (IsVisibleFrom(m31, playercamera)) {
                    buletarget_mafia31.enabled = false;
                }else if (IsVisibleFrom(m41, playercamera)) {
                    buletarget_mafia41.enabled = false;
                }else if (IsVisibleFrom(m51, playercamera)) {
                    buletarget_mafia51.enabled = false;
                }else if (IsVisibleFrom(m61, playercamera)) {
                    buletarget_mafia61.enabled = false;
                }else if (IsVisibleFrom(policmanR, playercamera)) {
                    buletarget_policeman.enabled = false;
                }else if (IsVisibleFrom(policmanR1, playercamera)) {
                    buletarget_policeman1.enabled = false;
                }else if (IsVisibleFrom(policmanR2, playercamera)) {
                    buletarget_policeman2.enabled = false;
                }else if (IsVisibleFrom(policmanR3, playercamera)) {
                    buletarget_policeman3.enabled = false;
                }
                if (IsVisibleFrom(c1w, playercamera)) {
                    buletarget_czn1w.enabled = false;
                }else if (IsVisibleFrom(c2w, playercamera)) {
                    buletarget_czn2w.enabled = false;
                }else if (IsVisibleFrom(c3w, playercamera)) {
                    buletarget_czn3w.enabled = false;
                }else if (IsVisibleFrom(c4w, playercamera)) {
                    buletarget_czn4w.enabled = false;
                }else if (IsVisibleFrom(c5w, playercamera)) {
                    buletarget_czn5w.enabled = false;
                }
                if (IsVisibleFrom(c6w, playercamera)) {
                    buletarget_czn6w.enabled = false;
                }else if (IsVisibleFrom(c7w, playercamera)) {
                    buletarget_czn7w.enabled = false;
                }else if (IsVisibleFrom(c8w, playercamera)) {
                    buletarget_czn8w.enabled = false;
                }else if (IsVisibleFrom(c9w, playercamera)) {
                    buletarget_czn9w.enabled = false;
                }else if (IsVisibleFrom(c10w, playercamera)) {
                    buletarget_czn10w.enabled = false;
                }
                if (IsVisibleFrom(c11w, playercamera)) {
                    buletarget_czn11w.enabled = false;
                }else if (IsVisibleFrom(c12w, playercamera)) {
                    buletarget_czn12w.enabled = false;
                }else if (IsVisibleFrom(c13w, playercamera)) {
                    buletarget_czn13w.enabled = false;
                }else if (IsVisibleFrom(c14w, playercamera)) {
                    buletarget_czn14w.enabled = false;
                }else if (IsVisibleFrom(c15w, playercamera)) {
                    buletarget_czn15w.enabled = false;
                 }
                // This is the last of the nine chains. After it the RPG branch ends, with FIRETIME
                // and rpg_run_firing already set above.
                if (IsVisibleFrom(c16w, playercamera)) {
                    buletarget_czn16w.enabled = false;
                }else if (IsVisibleFrom(c17w, playercamera)) {
                    buletarget_czn17w.enabled = false;
                }else if (IsVisibleFrom(c18w, playercamera)) {
                    buletarget_czn18w.enabled = false;
                }else if (IsVisibleFrom(c19w, playercamera)) {
                    buletarget_czn19w.enabled = false;
                }else if (IsVisibleFrom(c20w, playercamera)) {
                    buletarget_czn20w.enabled = false;
                }

			}
		}
		else if (PlayerPrefs.GetInt ("gun") == 3) {
			 // joy is hidden before the FIRETIME test, so in this branch and the shotgun branch
			 // every call hides it, including a call that arrives while FIRETIME is still 1 and
			 // fires nothing.
			 joy.SetActive (false); 
			if (FIRETIME == 0) {
				joy.SetActive (false); 
				 
				// The machine gun passes the shortest length, 0.2, to BulletDelay.
				StartCoroutine (BulletDelay (0.2f));

				ak47.SetActive (false); 
				

				pistol.SetActive (false); 
				shotgun.SetActive (false);
				// machinegun is shown and the other four weapon models are hidden, so this branch,
				// like the shotgun branch, leaves only its own weapon active.
				machinegun.SetActive (true);

				RPG.SetActive (false);
				// MGFire is started by name, so StopCoroutine("MGFire") can end it. This branch
				// makes no sound, animation or visibility call of its own, so a machine gun shot
				// switches off no buletarget marker here.
				StartCoroutine ("MGFire");

				FIRETIME = 1;
			}
		}
		else if (PlayerPrefs.GetInt ("gun") == 4) {
			 joy.SetActive (false); 
			if (FIRETIME == 0) {
				joy.SetActive (false); 
				// The shotgun passes 2.5 seconds, the longest delay given to BulletDelay by any
				// weapon here.
				StartCoroutine (BulletDelay (2.5f));
				GameObject obj = GameObject.Find ("ForSound");
				BGSound bg = obj.GetComponent<BGSound> ();
				// shotgunSoundPlay depends on the same active ForSound object as the pistol and
				// RPG sounds.
				bg.shotgunSoundPlay (); 
				 
				// shotgundelay is started by name before the model swap and the animation, and all
				// of these happen within this one call.
				StartCoroutine ("shotgundelay");
				shotgun.SetActive (true);
				pistol.SetActive (false); 
				 
				ak47.SetActive (false); 
				machinegun.SetActive (false);

				RPG.SetActive (false);


				// CrossFade blends into sam_shotgun. Like the machine gun branch, this branch runs
				// no visibility chains, so shotgun shots disable no marker in this method.
				player.GetComponent <Animation> ().CrossFade ("sam_shotgun");
				FIRETIME = 1;
			}
		}

	}
}
