/*
 * Runs the upgrade shop for the chosen aircraft, which is indexed 0 to 3. The ActivateBuy methods
 * only decide which confirmation panel to show. For paint, that is a fixed gold price. For speed,
 * handling, boost power and acceleration, it is the first unbought stage whose price
 * loadJson.Total covers, and that panel is shown together with Tint. The BuyStage methods behind
 * the panels' buy buttons charge player.Total, set the matching Bought flag, call Save and then
 * refresh stats for all aircraft and for the player's aircraft. Panel gating reads
 * loadJson.chosenPlaneJson while the stage purchases read planeSelection.selectedPlane, so both
 * have to name the same aircraft for a panel and its purchase to agree.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class SaveJson : MonoBehaviour {

	/// <summary>
	/// Opens colorBuyPanel only when player.TotalGold covers the chosen aircraft's paint price:
	/// 750, 1500, 2500 or 4000 gold for indices 0 to 3. The four ifs are independent, but
	/// chosenPlaneJson holds a single value, so at most one can fire. An index outside 0 to 3, or
	/// too little gold, leaves the panel closed. For example, 1600 gold opens it for aircraft 1 but
	/// not for aircraft 2.
	/// </summary>
	public void ActivateBuyColorPanel() {
		if (player.TotalGold >=750 && loadJson.chosenPlaneJson == 0) {
			// Unlike the stage panels, the paint panel is shown without turning on Tint.
			colorBuyPanel.gameObject.SetActive (true);		
		}

		if (player.TotalGold >=1500 && loadJson.chosenPlaneJson == 1) {
			colorBuyPanel.gameObject.SetActive (true);		
		}

		if (player.TotalGold >=2500 && loadJson.chosenPlaneJson == 2) {
			colorBuyPanel.gameObject.SetActive (true);		
		}

		if (player.TotalGold >=4000 && loadJson.chosenPlaneJson == 3) {
			colorBuyPanel.gameObject.SetActive (true);		
		}
		
	}

	/// <summary>
	/// Repeats the price test from ActivateBuyColorPanel instead of relying on the panel having
	/// been open. A call with too little gold therefore does nothing except the final Load. The
	/// branches form one else-if chain, so only one can charge even when a Save reloads a new
	/// chosenPlaneJson. For example, aircraft 3 with 4200 gold is left with 200, and Save is called
	/// once. This method sets no purchase flag.
	/// </summary>
	public void BuyColorChange() {
		if (player.TotalGold >=750 && loadJson.chosenPlaneJson == 0) {
			player.TotalGold -= 750;
			// Save sits inside the branch, so it is called only when gold was actually deducted.
			Save ();
		}

		else if (player.TotalGold >=1500 && loadJson.chosenPlaneJson == 1) {
			player.TotalGold -= 1500;
			Save ();
		}

		else if (player.TotalGold >=2500 && loadJson.chosenPlaneJson == 2) {
			player.TotalGold -= 2500;
			Save ();
		}

		else if (player.TotalGold >=4000 && loadJson.chosenPlaneJson == 3) {
			player.TotalGold -= 4000;
			Save ();
		}

		// Called on every path, after any Save made above, whether or not a purchase happened.
		loadJson.Load ();
	}

	/// <summary>
	/// Picks at most one speed panel for the chosen aircraft. Each aircraft's else-if chain tests
	/// stages 1 to 5 in order. The first stage that is both unbought and within loadJson.Total
	/// opens its panel plus Tint. Funds are read from loadJson.Total, while the BuyStage methods
	/// subtract from player.Total and their Save reloads it into loadJson. For example, with
	/// stages 1 and 2 bought and stage 3 affordable, speedStage3BuyPanel opens. With all five
	/// bought, or none affordable, nothing opens.
	/// </summary>
	public void ActivateBuySpeedPanel() {
		// An unbought stage the player cannot afford does not end the chain. Testing moves on to
		// the next stage, which is judged only by its own price and flag.
		if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPFirstStageUpgradePrice && player.BoughtSPPStage1Speed == false) {
			speedStage1BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPSecondStageUpgradePrice && player.BoughtSPPStage2Speed == false) {
			speedStage2BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPThirdStageUpgradePrice && player.BoughtSPPStage3Speed == false) {
			speedStage3BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPForthStageUpgradePrice && player.BoughtSPPStage4Speed == false) {
			speedStage4BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPFifthStageUpgradePrice && player.BoughtSPPStage5Speed == false) {
			speedStage5BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}

		// The aircraft blocks are separate ifs rather than one chain. Each tests a different
		// chosenPlaneJson value, so only one block can act per call.
		if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47FirstStageUpgradePrice && player.BoughtP47Stage1Speed == false) {
			speedStage1BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47SecondStageUpgradePrice && player.BoughtP47Stage2Speed == false) {
			speedStage2BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47ThirdStageUpgradePrice && player.BoughtP47Stage3Speed == false) {
			speedStage3BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47ForthStageUpgradePrice && player.BoughtP47Stage4Speed == false) {
			speedStage4BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47FifthStageUpgradePrice && player.BoughtP47Stage5Speed == false) {
			speedStage5BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}

		// Aircraft 2 uses the F16 prices and flags. The stage panels and Tint are shared by all
		// four aircraft, so the panel shown identifies the stage, not the aircraft.
		if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16FirstStageUpgradePrice && player.BoughtF16Stage1Speed == false) {
			speedStage1BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16SecondStageUpgradePrice && player.BoughtF16Stage2Speed == false) {
			speedStage2BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16ThirdStageUpgradePrice && player.BoughtF16Stage3Speed == false) {
			speedStage3BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16ForthStageUpgradePrice && player.BoughtF16Stage4Speed == false) {
			speedStage4BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16FifthStageUpgradePrice && player.BoughtF16Stage5Speed == false) {
			speedStage5BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}

		// Aircraft 3 uses the JET prices and flags. Any index other than 0 to 3 matches no block
		// and opens nothing.
		if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETFirstStageUpgradePrice && player.BoughtJETStage1Speed == false) {
			speedStage1BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETSecondStageUpgradePrice && player.BoughtJETStage2Speed == false) {
			speedStage2BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETThirdStageUpgradePrice && player.BoughtJETStage3Speed == false) {
			speedStage3BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETForthStageUpgradePrice  && player.BoughtJETStage4Speed == false) {
			speedStage4BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETFifthStageUpgradePrice  && player.BoughtJETStage5Speed == false) {
			speedStage5BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Uses the same stage selection as ActivateBuySpeedPanel, applied to the Handling flags and
	/// the handlingStage panels. Prices are the same per-aircraft, per-stage values the speed path
	/// uses, so a stage costs the same whichever stat it upgrades. For example, for aircraft 1 with
	/// stage 1 handling bought and P47SecondStageUpgradePrice within loadJson.Total,
	/// handlingStage2BuyPanel and Tint open.
	/// </summary>
	public void ActivateBuyHandlingPanel() {
		// Speed and handling stages are tracked by separate flags, so buying a speed stage leaves
		// this chain unaffected.
		if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPFirstStageUpgradePrice && player.BoughtSPPStage1Handling == false) {
			handlingStage1BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPSecondStageUpgradePrice && player.BoughtSPPStage2Handling == false) {
			handlingStage2BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}else if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPThirdStageUpgradePrice && player.BoughtSPPStage3Handling == false) {
			handlingStage3BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPForthStageUpgradePrice && player.BoughtSPPStage4Handling == false) {
			handlingStage4BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPFifthStageUpgradePrice && player.BoughtSPPStage5Handling == false) {
			handlingStage5BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}

		// The chain stops at its first match, so only one handling panel opens per call even when
		// several later stages are affordable.
		if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47FirstStageUpgradePrice && player.BoughtP47Stage1Handling == false) {
			handlingStage1BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47SecondStageUpgradePrice  && player.BoughtP47Stage2Handling == false) {
			handlingStage2BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}else if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47ThirdStageUpgradePrice  && player.BoughtP47Stage3Handling == false) {
			handlingStage3BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47ForthStageUpgradePrice  && player.BoughtP47Stage4Handling == false) {
			handlingStage4BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47FifthStageUpgradePrice  && player.BoughtP47Stage5Handling == false) {
			handlingStage5BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}

		if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16FirstStageUpgradePrice  && player.BoughtF16Stage1Handling == false) {
			handlingStage1BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16SecondStageUpgradePrice && player.BoughtF16Stage2Handling == false) {
			handlingStage2BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16ThirdStageUpgradePrice && player.BoughtF16Stage3Handling == false) {
			handlingStage3BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16ForthStageUpgradePrice && player.BoughtF16Stage4Handling == false) {
			handlingStage4BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16FifthStageUpgradePrice && player.BoughtF16Stage5Handling == false) {
			handlingStage5BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}

		if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETFirstStageUpgradePrice && player.BoughtJETStage1Handling == false) {
			handlingStage1BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETSecondStageUpgradePrice && player.BoughtJETStage2Handling == false) {
			handlingStage2BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETThirdStageUpgradePrice && player.BoughtJETStage3Handling == false) {
			handlingStage3BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETForthStageUpgradePrice && player.BoughtJETStage4Handling == false) {
			handlingStage4BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETFifthStageUpgradePrice && player.BoughtJETStage5Handling == false) {
			handlingStage5BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Boost power follows the same first-unbought-affordable rule, using the BoostPower flags and
	/// the boostPowerStage panels. No method here closes a panel or Tint once it is open.
	/// </summary>
	public void ActivateBuyBoostPowerPanel() {
		if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPFirstStageUpgradePrice && player.BoughtSPPStage1BoostPower == false) {
			boostPowerStage1BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPSecondStageUpgradePrice && player.BoughtSPPStage2BoostPower == false) {
			boostPowerStage2BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}else if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPThirdStageUpgradePrice && player.BoughtSPPStage3BoostPower == false) {
			boostPowerStage3BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPForthStageUpgradePrice && player.BoughtSPPStage4BoostPower == false) {
			boostPowerStage4BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPFifthStageUpgradePrice && player.BoughtSPPStage5BoostPower == false) {
			boostPowerStage5BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}

		// For aircraft 1, the P47 prices decide affordability against loadJson.Total, exactly as
		// in the speed and handling chains.
		if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47FirstStageUpgradePrice && player.BoughtP47Stage1BoostPower == false) {
			boostPowerStage1BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47SecondStageUpgradePrice && player.BoughtP47Stage2BoostPower == false) {
			boostPowerStage2BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}else if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47ThirdStageUpgradePrice && player.BoughtP47Stage3BoostPower == false) {
			boostPowerStage3BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47ForthStageUpgradePrice && player.BoughtP47Stage4BoostPower == false) {
			boostPowerStage4BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47FifthStageUpgradePrice && player.BoughtP47Stage5BoostPower == false) {
			boostPowerStage5BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}

		if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16FirstStageUpgradePrice && player.BoughtF16Stage1BoostPower == false) {
			boostPowerStage1BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16SecondStageUpgradePrice && player.BoughtF16Stage2BoostPower == false) {
			boostPowerStage2BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16ThirdStageUpgradePrice && player.BoughtF16Stage3BoostPower == false) {
			boostPowerStage3BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16ForthStageUpgradePrice && player.BoughtF16Stage4BoostPower == false) {
			boostPowerStage4BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16FifthStageUpgradePrice && player.BoughtF16Stage5BoostPower == false) {
			boostPowerStage5BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}

		// If every JET boost stage is bought or none is affordable, this block does nothing and
		// the method returns without visible change.
		if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETFirstStageUpgradePrice && player.BoughtJETStage1BoostPower == false) {
			boostPowerStage1BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETSecondStageUpgradePrice && player.BoughtJETStage2BoostPower == false) {
			boostPowerStage2BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETThirdStageUpgradePrice && player.BoughtJETStage3BoostPower == false) {
			boostPowerStage3BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETForthStageUpgradePrice && player.BoughtJETStage4BoostPower == false) {
			boostPowerStage4BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETFifthStageUpgradePrice && player.BoughtJETStage5BoostPower == false) {
			boostPowerStage5BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Acceleration uses the same rule with the Acceleration flags and the AccelerationStage
	/// panels. It shares the per-stage prices with the other three stats, so the same funds that
	/// offer a speed stage offer the same-numbered acceleration stage when its flag is unset.
	/// </summary>
	public void ActivateBuyAccelerationPanel() {
		if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPFirstStageUpgradePrice && player.BoughtSPPStage1Acceleration == false) {
			AccelerationStage1BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPSecondStageUpgradePrice && player.BoughtSPPStage2Acceleration == false) {
			AccelerationStage2BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}else if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPThirdStageUpgradePrice && player.BoughtSPPStage3Acceleration == false) {
			AccelerationStage3BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPForthStageUpgradePrice && player.BoughtSPPStage4Acceleration == false) {
			AccelerationStage4BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 0 && loadJson.Total >= SPPFifthStageUpgradePrice && player.BoughtSPPStage5Acceleration == false) {
			AccelerationStage5BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}

		if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47FirstStageUpgradePrice && player.BoughtP47Stage1Acceleration == false) {
			AccelerationStage1BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47SecondStageUpgradePrice && player.BoughtP47Stage2Acceleration == false) {
			AccelerationStage2BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}else if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47ThirdStageUpgradePrice && player.BoughtP47Stage3Acceleration == false) {
			AccelerationStage3BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47ForthStageUpgradePrice && player.BoughtP47Stage4Acceleration == false) {
			AccelerationStage4BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 1 && loadJson.Total >= P47FifthStageUpgradePrice && player.BoughtP47Stage5Acceleration == false) {
			AccelerationStage5BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}

		// Only the flags differ from the other stat chains; the F16 price checks are the same, so
		// the affordability thresholds match across stats for aircraft 2.
		if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16FirstStageUpgradePrice && player.BoughtF16Stage1Acceleration == false) {
			AccelerationStage1BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16SecondStageUpgradePrice && player.BoughtF16Stage2Acceleration == false) {
			AccelerationStage2BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16ThirdStageUpgradePrice && player.BoughtF16Stage3Acceleration == false) {
			AccelerationStage3BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16ForthStageUpgradePrice && player.BoughtF16Stage4Acceleration == false) {
			AccelerationStage4BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 2 && loadJson.Total >= F16FifthStageUpgradePrice && player.BoughtF16Stage5Acceleration == false) {
			AccelerationStage5BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}

		if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETFirstStageUpgradePrice && player.BoughtJETStage1Acceleration == false) {
			AccelerationStage1BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETSecondStageUpgradePrice && player.BoughtJETStage2Acceleration == false) {
			AccelerationStage2BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETThirdStageUpgradePrice && player.BoughtJETStage3Acceleration == false) {
			AccelerationStage3BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETForthStageUpgradePrice && player.BoughtJETStage4Acceleration == false) {
			AccelerationStage4BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		} else if (loadJson.chosenPlaneJson == 3 && loadJson.Total >= JETFifthStageUpgradePrice && player.BoughtJETStage5Acceleration == false) {
			AccelerationStage5BuyPanel.gameObject.SetActive (true);
			Tint.gameObject.SetActive (true);
		}
	}

	//link to BUY buttons
	public void BuyStage1Speed() {
		// Charges the stage 1 price for planeSelection.selectedPlane and marks that aircraft's
		// stage 1 speed as bought. It checks neither funds nor the existing flag, so it expects to
		// be reached through the panel ActivateBuySpeedPanel opened; a repeated call charges
		// again. For example, with player.Total at 1000 and a stage price of 300, aircraft 0 ends
		// at 700 with BoughtSPPStage1Speed true.
		if (planeSelection.selectedPlane == 0) {
			// The charge and the flag are both set before Save, so the saved state holds them
			// together.
			player.Total -= SPPFirstStageUpgradePrice;
			player.BoughtSPPStage1Speed = true;
		} else if (planeSelection.selectedPlane == 1) {
			player.Total -= P47FirstStageUpgradePrice;
			player.BoughtP47Stage1Speed = true;
		} else if (planeSelection.selectedPlane == 2) {
			player.Total -= F16FirstStageUpgradePrice;
			player.BoughtF16Stage1Speed = true;
		} else if (planeSelection.selectedPlane == 3) {
			player.Total -= JETFirstStageUpgradePrice;
			player.BoughtJETStage1Speed = true;
		}
		// Sits after the branch, so it runs on every call. An index outside 0 to 3 charges nothing
		// and sets no flag, yet Save and both stats refreshes still run.
		Save ();
		// Stats are refreshed for every aircraft first and for the player's aircraft second, both
		// after the new flag is set.
		SetStatsForAllPlanes ();
		SetStatsForPlayerPlane ();
	}

	/// <summary>
	/// Stage 2 speed purchase, charging the second-stage price. It does not check that stage 1 was
	/// bought and relies on ActivateBuySpeedPanel having offered stage 2.
	/// </summary>
	public void BuyStage2Speed() {
		if (planeSelection.selectedPlane == 0) {
			player.Total -= SPPSecondStageUpgradePrice;
			player.BoughtSPPStage2Speed = true;
		} else if (planeSelection.selectedPlane == 1) {
			player.Total -= P47SecondStageUpgradePrice;
			player.BoughtP47Stage2Speed = true;
		} else if (planeSelection.selectedPlane == 2) {
			player.Total -= F16SecondStageUpgradePrice;
			player.BoughtF16Stage2Speed = true;
		} else if (planeSelection.selectedPlane == 3) {
			player.Total -= JETSecondStageUpgradePrice;
			player.BoughtJETStage2Speed = true;
		}
		Save ();
		SetStatsForAllPlanes ();
		SetStatsForPlayerPlane ();
	}

	/// <summary>
	/// Stage 3 speed purchase. The charge and flag come first, then Save, SetStatsForAllPlanes and
	/// SetStatsForPlayerPlane in the same order as the other stages.
	/// </summary>
	public void BuyStage3Speed() {
		if (planeSelection.selectedPlane == 0) {
			player.Total -= SPPThirdStageUpgradePrice;
			player.BoughtSPPStage3Speed = true;
		} else if (planeSelection.selectedPlane == 1) {
			player.Total -= P47ThirdStageUpgradePrice;
			player.BoughtP47Stage3Speed = true;
		} else if (planeSelection.selectedPlane == 2) {
			player.Total -= F16ThirdStageUpgradePrice;
			player.BoughtF16Stage3Speed = true;
		} else if (planeSelection.selectedPlane == 3) {
			player.Total -= JETThirdStageUpgradePrice;
			player.BoughtJETStage3Speed = true;
		}
		Save ();
		SetStatsForAllPlanes ();
		SetStatsForPlayerPlane ();
	}

	/// <summary>
	/// Stage 4 speed purchase, charging the Forth-named price for the selected aircraft. Like every
	/// BuyStage method, it does not close speedStage4BuyPanel or Tint.
	/// </summary>
	public void BuyStage4Speed() {
		if (planeSelection.selectedPlane == 0) {
			player.Total -= SPPForthStageUpgradePrice;
			player.BoughtSPPStage4Speed = true;
		} else if (planeSelection.selectedPlane == 1) {
			player.Total -= P47ForthStageUpgradePrice;
			player.BoughtP47Stage4Speed = true;
		} else if (planeSelection.selectedPlane == 2) {
			player.Total -= F16ForthStageUpgradePrice;
			player.BoughtF16Stage4Speed = true;
		} else if (planeSelection.selectedPlane == 3) {
			player.Total -= JETForthStageUpgradePrice;
			player.BoughtJETStage4Speed = true;
		}
		Save ();
		SetStatsForAllPlanes ();
		SetStatsForPlayerPlane ();
	}

	/// <summary>
	/// Stage 5 speed purchase. Once all five speed flags of an aircraft are true,
	/// ActivateBuySpeedPanel opens nothing for it.
	/// </summary>
	public void BuyStage5Speed() {
		if (planeSelection.selectedPlane == 0) {
			player.Total -= SPPFifthStageUpgradePrice;
			player.BoughtSPPStage5Speed = true;
		} else if (planeSelection.selectedPlane == 1) {
			player.Total -= P47FifthStageUpgradePrice;
			player.BoughtP47Stage5Speed = true;
		} else if (planeSelection.selectedPlane == 2) {
			player.Total -= F16FifthStageUpgradePrice;
			player.BoughtF16Stage5Speed = true;
		} else if (planeSelection.selectedPlane == 3) {
			player.Total -= JETFifthStageUpgradePrice;
			player.BoughtJETStage5Speed = true;
		}
		Save ();
		SetStatsForAllPlanes ();
		SetStatsForPlayerPlane ();
	}

	/// <summary>
	/// Stage 1 handling purchase, the same steps as BuyStage1Speed but setting the Handling flag.
	/// The amount charged is the first-stage price, because prices vary by aircraft and stage, not
	/// by stat.
	/// </summary>
	public void BuyStage1Handling() {
		if (planeSelection.selectedPlane == 0) {
			player.Total -= SPPFirstStageUpgradePrice;
			player.BoughtSPPStage1Handling = true;
		} else if (planeSelection.selectedPlane == 1) {
			player.Total -= P47FirstStageUpgradePrice;
			player.BoughtP47Stage1Handling = true;
		} else if (planeSelection.selectedPlane == 2) {
			player.Total -= F16FirstStageUpgradePrice;
			player.BoughtF16Stage1Handling = true;
		} else if (planeSelection.selectedPlane == 3) {
			player.Total -= JETFirstStageUpgradePrice;
			player.BoughtJETStage1Handling = true;
		}
		Save ();
		SetStatsForAllPlanes ();
		SetStatsForPlayerPlane ();
	}

	/// <summary>
	/// Stage 2 handling purchase. An earlier handling stage being unbought does not block it, since
	/// only the panel gate decides which stage is offered.
	/// </summary>
	public void BuyStage2Handling() {
		if (planeSelection.selectedPlane == 0) {
			player.Total -= SPPSecondStageUpgradePrice;
			player.BoughtSPPStage2Handling = true;
		} else if (planeSelection.selectedPlane == 1) {
			player.Total -= P47SecondStageUpgradePrice;
			player.BoughtP47Stage2Handling = true;
		} else if (planeSelection.selectedPlane == 2) {
			player.Total -= F16SecondStageUpgradePrice;
			player.BoughtF16Stage2Handling = true;
		} else if (planeSelection.selectedPlane == 3) {
			player.Total -= JETSecondStageUpgradePrice;
			player.BoughtJETStage2Handling = true;
		}
		Save ();
		SetStatsForAllPlanes ();
		SetStatsForPlayerPlane ();
	}

	/// <summary>
	/// Stage 3 handling purchase. An out-of-range selectedPlane still reaches Save and both stats
	/// refreshes with nothing charged.
	/// </summary>
	public void BuyStage3Handling() {
		if (planeSelection.selectedPlane == 0) {
			player.Total -= SPPThirdStageUpgradePrice;
			player.BoughtSPPStage3Handling = true;
		} else if (planeSelection.selectedPlane == 1) {
			player.Total -= P47ThirdStageUpgradePrice;
			player.BoughtP47Stage3Handling = true;
		} else if (planeSelection.selectedPlane == 2) {
			player.Total -= F16ThirdStageUpgradePrice;
			player.BoughtF16Stage3Handling = true;
		} else if (planeSelection.selectedPlane == 3) {
			player.Total -= JETThirdStageUpgradePrice;
			player.BoughtJETStage3Handling = true;
		}
		Save ();
		SetStatsForAllPlanes ();
		SetStatsForPlayerPlane ();
	}

	/// <summary>
	/// Stage 4 handling purchase, using the Forth-named prices and flags, with no funds check of
	/// its own.
	/// </summary>
	public void BuyStage4Handling() {
		if (planeSelection.selectedPlane == 0) {
			player.Total -= SPPForthStageUpgradePrice;
			player.BoughtSPPStage4Handling = true;
		} else if (planeSelection.selectedPlane == 1) {
			player.Total -= P47ForthStageUpgradePrice;
			player.BoughtP47Stage4Handling = true;
		} else if (planeSelection.selectedPlane == 2) {
			player.Total -= F16ForthStageUpgradePrice;
			player.BoughtF16Stage4Handling = true;
		} else if (planeSelection.selectedPlane == 3) {
			player.Total -= JETForthStageUpgradePrice;
			player.BoughtJETStage4Handling = true;
		}
		Save ();
		SetStatsForAllPlanes ();
		SetStatsForPlayerPlane ();
	}

	/// <summary>
	/// Stage 5 handling purchase. Setting this flag ends the handling chain only if stages 1 to 4
	/// are also bought.
	/// </summary>
	public void BuyStage5Handling() {
		if (planeSelection.selectedPlane == 0) {
			player.Total -= SPPFifthStageUpgradePrice;
			player.BoughtSPPStage5Handling = true;
		} else if (planeSelection.selectedPlane == 1) {
			player.Total -= P47FifthStageUpgradePrice;
			player.BoughtP47Stage5Handling = true;
		} else if (planeSelection.selectedPlane == 2) {
			player.Total -= F16FifthStageUpgradePrice;
			player.BoughtF16Stage5Handling = true;
		} else if (planeSelection.selectedPlane == 3) {
			player.Total -= JETFifthStageUpgradePrice;
			player.BoughtJETStage5Handling = true;
		}
		Save ();
		SetStatsForAllPlanes ();
		SetStatsForPlayerPlane ();
	}

	/// <summary>
	/// Stage 1 boost power purchase, with the same charge, flag, save and refresh steps. It serves
	/// the stage 1 panel that ActivateBuyBoostPowerPanel opens.
	/// </summary>
	public void BuyStage1BoostPower() {
		if (planeSelection.selectedPlane == 0) {
			player.Total -= SPPFirstStageUpgradePrice;
			player.BoughtSPPStage1BoostPower = true;
		} else if (planeSelection.selectedPlane == 1) {
			player.Total -= P47FirstStageUpgradePrice;
			player.BoughtP47Stage1BoostPower = true;
		} else if (planeSelection.selectedPlane == 2) {
			player.Total -= F16FirstStageUpgradePrice;
			player.BoughtF16Stage1BoostPower = true;
		} else if (planeSelection.selectedPlane == 3) {
			player.Total -= JETFirstStageUpgradePrice;
			player.BoughtJETStage1BoostPower = true;
		}
		// Save runs before the stats refresh, so progress is written even if no branch matched.
		Save ();
		SetStatsForAllPlanes ();
		SetStatsForPlayerPlane ();
	}
}
