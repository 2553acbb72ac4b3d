/*
 * Payload for run-time notifications: turns seconds into HH:MM:SS strings for the remainder (total
 * minus current) and the total, and keeps the progress percentage as given.
 */
using System;

namespace AS.Run.Model
{
    public class Time
    {
        public string RemainingTime;
        public string Total;
        public double Progress;
        public Time(int current,int total,double progress)
        {
            this.RemainingTime = formatTime(total - current);
            this.Total = formatTime(total);
            this.Progress = progress;
        }

        private string formatTime(int time)
        {
            // Hours do not wrap at 24, e.g. 3725 s gives 01:02:05.
            int hours = time / 3600;
            int mins = time % 3600 / 60;
            int sec = time % 60;
            return string.Format("{0:00}:{1:00}:{2:00}", hours, mins, sec);
        }
    }
}
