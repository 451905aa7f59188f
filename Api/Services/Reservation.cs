/*
 * Stores seat count, duration, confirmation flag and booking time; the System import supplies
 * DateTime.
 */
using System;

namespace Api.Services;
public record Reservation(int Seats, int Duration, bool Confirmed, DateTime BookedAt);
