/* Stand-in for the Windows and MSVC runtime calls that Module1 makes and Linux lacks:
 * EncodePointer and DecodePointer (KERNEL32.dll), _cexit, and basic_ostream<char>::put (afy).
 * Module1.dll.config maps "msvcrt" and "KERNEL32.dll" here; the other C functions that Module1
 * imports (malloc, free, memmove) resolve through the C library that this one links. */
#include <stdint.h>
#include <stdio.h>
#include <sys/random.h>

static uintptr_t secret;

/* Fixed once per process; odd, so that an encoded pointer never equals the plain one. */
__attribute__((constructor)) static void pick_secret(void)
{
  if (getrandom(&secret, sizeof secret, 0) != sizeof secret)
    secret = (uintptr_t)&secret;
  secret |= 1;
}

void *EncodePointer(void *ptr) { return (void *)((uintptr_t)ptr ^ secret); }

void *DecodePointer(void *ptr) { return (void *)((uintptr_t)ptr ^ secret); }

void _cexit(void) { fflush(NULL); }

/* basic_ostream<char>::put: the stream's first field points at the next free byte of its buffer. */
void *afy(char **stream, char c)
{
  *(*stream)++ = c;
  return stream;
}
