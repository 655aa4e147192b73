/*
 * Declares a progress reporter that takes an id, a double progress amount and a callback receiving
 * a success flag.
 */
using System;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi.Quests;

namespace GooglePlayGames
{
	internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
