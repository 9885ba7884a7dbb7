/*
 * Sets the minimap zoom on each game tick, choosing from three levels: in a vehicle at or above a
 * speed threshold, inside an interior, or otherwise. The levels come from an INI file read once in
 * the constructor. Releasing a configured key flips the shared isEnabled flag that the tick
 * handler checks.
 */
using System;
using System.Windows.Forms;
using GTA;
using GTA.Native;

public class RadarZoom : Script
{
    private ScriptSettings zoomSettings;
    private bool isEnabled = true;
    private string toggleButton = "Z";
    private int onFoot = 840;
    private int onVehicle = 1200;
    private int inBuilding = 0;
    private int vehSpeed = 15;

    public RadarZoom()
    {
        zoomSettings = ScriptSettings.Load(@".\scripts\RadarZoom.ini"); // INI 文件的路径

        if (zoomSettings != null)
        {
            // Each field's initializer is passed as the default, so a missing key keeps the
            // built-in value.
            isEnabled = zoomSettings.GetValue<bool>("MAIN", "Enabled", isEnabled);
            toggleButton = zoomSettings.GetValue("MAIN", "toggleButton", toggleButton);
            onFoot = zoomSettings.GetValue<int>("ZOOM", "onFoot", onFoot);
            onVehicle = zoomSettings.GetValue<int>("ZOOM", "onVehicle", onVehicle);
            inBuilding = zoomSettings.GetValue<int>("ZOOM", "inBuilding", inBuilding);
            vehSpeed = zoomSettings.GetValue<int>("ZOOM", "vehSpeed", vehSpeed);
        }

        if (isEnabled)
            UI.Notify("已加载小地图缩放模组");

        Tick += onTick;
        KeyUp += onKeyUp;
    }

    private void onTick(object sender, EventArgs e)
    {
        if (isEnabled)
        {
            // The vehicle test comes first, so a fast vehicle indoors still gets onVehicle; at
            // speed 10 with vehSpeed 15 it falls through to the interior or on-foot zoom.
            if (Game.Player.Character.IsInVehicle() && Game.Player.Character.CurrentVehicle.Speed >= vehSpeed)
            {
                Game.RadarZoom = onVehicle;
            }
            else if (Function.Call<bool>(Hash.IS_INTERIOR_SCENE)) // 检查角色是否在建筑物内
            {
                Game.RadarZoom = inBuilding;
            }
            else
            {
                Game.RadarZoom = onFoot;
            }
        }
    }



    private void onKeyUp(object sender, KeyEventArgs e)
    {
        // The key name is parsed case-insensitively on every key release, so "z" also matches
        // Keys.Z.
        if (e.KeyCode == (Keys)Enum.Parse(typeof(Keys), toggleButton, true))
        {
            isEnabled = !isEnabled;

            if (!isEnabled)
            {
                UI.Notify("小地图缩放已禁用");
            }
            else
            {
                UI.Notify("小地图缩放已启用");
            }
        }
    }
}
