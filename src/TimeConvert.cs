using UnityEngine;

public static class TimeConvert
{
    /// <summary>
    /// 정수로된 시간값읕 텍스트 형식으로 바꾸는 함수
    /// </summary>
    /// <param name="iTime">
    /// 정수형 시간
    /// </param>
    /// <returns></returns>
    public static string Convert(int iTime)
    {
        // Min holds the seconds left after whole hours, e.g. 7384 gives Hour 2 and Min 184.
        int Hour = iTime / 3600;
        int Min = iTime % 3600;

        // Only the largest nonzero unit is shown: 90000 gives 1 day, 184 seconds gives 3 minutes,
        // and 0 or a negative value gives an empty string.
        if (Hour / 24 > 0)
            return (Hour / 24).ToString() + TableManager.instance.GetString(12);
        else if (Hour % 24 > 0)
            return (Hour % 24).ToString() + TableManager.instance.GetString(11);
        else if (Min / 60 > 0)
            return (Min / 60).ToString() + TableManager.instance.GetString(10);
        else if (Min % 60 > 0)
            return (Min % 60).ToString() + TableManager.instance.GetString(9);
        return string.Empty;
    }

    /// <summary>
    /// 정수로된 시간값읕 전자시계로 표기하도록 문자열을 얻어 오는 함수
    /// </summary>
    /// <param name="iTime">
    /// 정수형 시간
    /// </param>
    /// <returns></returns>
    public static string ConvertElectronic(int iTime)
    {
        int iHour = iTime / 3600;								// 시
        int iMines = (iTime - (iHour * 3600)) / 60;	//	분
        int iSec = (iTime - (iHour * 3600)) % 60;			// 초

        // The colon in the format is a literal, so 3725 gives "01:02:05"; hours above 99 print
        // every digit.
        string tempHour = string.Format("{0:00:}", iHour);
        string tempMines = string.Format("{0:00:}", iMines);
        string tempSec = string.Format("{0:00}", iSec);

        return tempHour + tempMines + tempSec;
    }
}
